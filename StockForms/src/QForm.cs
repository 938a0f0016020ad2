/*
 * Modal dialog asking whether a double-clicked recurring appointment should be opened as one
 * occurrence or as its whole series. OK and Cancel close it with their DialogResult, and the
 * caller reads the radio buttons afterwards. AcceptButton and CancelButton are not assigned here.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling.WinForms.Samples.StockForms
{
	public class QForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _lbQuestion;
		private System.Windows.Forms.RadioButton _rbOccurrence;
		private System.Windows.Forms.RadioButton _rbSeries;
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button _btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public QForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._lbQuestion = new System.Windows.Forms.Label();
			this._rbOccurrence = new System.Windows.Forms.RadioButton();
			this._rbSeries = new System.Windows.Forms.RadioButton();
			this._btnOk = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _lbQuestion
			// 
			this._lbQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._lbQuestion.Location = new System.Drawing.Point(8, 24);
			this._lbQuestion.Name = "_lbQuestion";
			this._lbQuestion.Size = new System.Drawing.Size(216, 48);
			this._lbQuestion.TabIndex = 0;
			this._lbQuestion.Text = "This is a recurring event. Do you want to open only this ocurrence or the series?";
			// 
			// _rbOccurrence
			// 
			this._rbOccurrence.Checked = true;
			this._rbOccurrence.Location = new System.Drawing.Point(64, 72);
			this._rbOccurrence.Name = "_rbOccurrence";
			this._rbOccurrence.Size = new System.Drawing.Size(160, 16);
			this._rbOccurrence.TabIndex = 1;
			this._rbOccurrence.TabStop = true;
			this._rbOccurrence.Text = "&Open this occurrence.";
			// 
			// _rbSeries
			// 
			this._rbSeries.Location = new System.Drawing.Point(64, 96);
			this._rbSeries.Name = "_rbSeries";
			this._rbSeries.Size = new System.Drawing.Size(160, 16);
			this._rbSeries.TabIndex = 1;
			this._rbSeries.Text = "Open the &series.";
			// 
			// _btnOk
			// 
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point(41, 144);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(72, 24);
			this._btnOk.TabIndex = 2;
			this._btnOk.Text = "OK";
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(121, 144);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(72, 24);
			this._btnCancel.TabIndex = 2;
			this._btnCancel.Text = "Cancel";
			// 
			// QForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(234, 183);
			this.Controls.Add(this._btnOk);
			this.Controls.Add(this._rbOccurrence);
			this.Controls.Add(this._lbQuestion);
			this.Controls.Add(this._rbSeries);
			this.Controls.Add(this._btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Recurring Item";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The occurrence option starts checked, so this is true if the user just presses OK.
		/// </summary>
		public bool OpenOccurrence
		{
			get
			{
				return _rbOccurrence.Checked;
			}
		}

		/// <summary>
		/// Both radio buttons share the form as container, so checking the series button clears the
		/// occurrence button.
		/// </summary>
		public bool OpenSeries
		{
			get
			{
				return _rbSeries.Checked;
			}
		}
	}
}
