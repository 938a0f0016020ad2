/*
 * Modal form that edits one location's name, country, state, city and multi-line address. Each
 * string property reads or writes its text box directly, so callers fill the properties before
 * ShowDialog and read them back after an OK result. OK and Cancel set the dialog result and are
 * registered as the form's accept and cancel buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.Demo
{
	public class LocationDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button _btnOk;
		private System.Windows.Forms.Button _btnCancel;
		/// <summary>
		/// AcceptsReturn lets Enter start a new line here instead of pressing OK.
		/// </summary>
		private System.Windows.Forms.TextBox _tbAddress;
		private System.Windows.Forms.Label _lbAdress;
		private System.Windows.Forms.Label _lbName;
		private System.Windows.Forms.TextBox _tbName;
		private System.Windows.Forms.TextBox _tbState;
		private System.Windows.Forms.Label _lbState;
		private System.Windows.Forms.Label _lbCountry;
		private System.Windows.Forms.TextBox _tbCountry;
		private System.Windows.Forms.Label _lbCity;
		private System.Windows.Forms.TextBox _tbCity;
		private System.ComponentModel.Container components = null;

		public LocationDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this._lbName = new System.Windows.Forms.Label();
			this._tbName = new System.Windows.Forms.TextBox();
			this._btnOk = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this._tbAddress = new System.Windows.Forms.TextBox();
			this._lbAdress = new System.Windows.Forms.Label();
			this._tbState = new System.Windows.Forms.TextBox();
			this._lbState = new System.Windows.Forms.Label();
			this._lbCountry = new System.Windows.Forms.Label();
			this._tbCountry = new System.Windows.Forms.TextBox();
			this._lbCity = new System.Windows.Forms.Label();
			this._tbCity = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _lbName
			// 
			this._lbName.Location = new System.Drawing.Point(8, 32);
			this._lbName.Name = "_lbName";
			this._lbName.Size = new System.Drawing.Size(88, 16);
			this._lbName.TabIndex = 0;
			this._lbName.Text = "Name:";
			// 
			// _tbName
			// 
			this._tbName.Location = new System.Drawing.Point(8, 48);
			this._tbName.Name = "_tbName";
			this._tbName.Size = new System.Drawing.Size(128, 20);
			this._tbName.TabIndex = 1;
			this._tbName.Text = "";
			// 
			// _btnOk
			// 
			this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnOk.Location = new System.Drawing.Point(94, 264);
			this._btnOk.Name = "_btnOk";
			this._btnOk.Size = new System.Drawing.Size(48, 24);
			this._btnOk.TabIndex = 10;
			this._btnOk.Text = "OK";
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(150, 264);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(48, 24);
			this._btnCancel.TabIndex = 11;
			this._btnCancel.Text = "Cancel";
			// 
			// _tbAddress
			// 
			this._tbAddress.AcceptsReturn = true;
			this._tbAddress.Location = new System.Drawing.Point(8, 160);
			this._tbAddress.Multiline = true;
			this._tbAddress.Name = "_tbAddress";
			this._tbAddress.Size = new System.Drawing.Size(272, 72);
			this._tbAddress.TabIndex = 9;
			this._tbAddress.Text = "";
			// 
			// _lbAdress
			// 
			this._lbAdress.Location = new System.Drawing.Point(8, 144);
			this._lbAdress.Name = "_lbAdress";
			this._lbAdress.Size = new System.Drawing.Size(88, 16);
			this._lbAdress.TabIndex = 8;
			this._lbAdress.Text = "Address:";
			// 
			// _tbState
			// 
			this._tbState.Location = new System.Drawing.Point(8, 104);
			this._tbState.Name = "_tbState";
			this._tbState.Size = new System.Drawing.Size(128, 20);
			this._tbState.TabIndex = 5;
			this._tbState.Text = "";
			// 
			// _lbState
			// 
			this._lbState.Location = new System.Drawing.Point(8, 88);
			this._lbState.Name = "_lbState";
			this._lbState.Size = new System.Drawing.Size(88, 16);
			this._lbState.TabIndex = 4;
			this._lbState.Text = "State:";
			// 
			// _lbCountry
			// 
			this._lbCountry.Location = new System.Drawing.Point(152, 32);
			this._lbCountry.Name = "_lbCountry";
			this._lbCountry.Size = new System.Drawing.Size(88, 16);
			this._lbCountry.TabIndex = 2;
			this._lbCountry.Text = "Country:";
			// 
			// _tbCountry
			// 
			this._tbCountry.Location = new System.Drawing.Point(152, 48);
			this._tbCountry.Name = "_tbCountry";
			this._tbCountry.Size = new System.Drawing.Size(128, 20);
			this._tbCountry.TabIndex = 3;
			this._tbCountry.Text = "";
			// 
			// _lbCity
			// 
			this._lbCity.Location = new System.Drawing.Point(152, 88);
			this._lbCity.Name = "_lbCity";
			this._lbCity.Size = new System.Drawing.Size(88, 16);
			this._lbCity.TabIndex = 6;
			this._lbCity.Text = "City:";
			// 
			// _tbCity
			// 
			this._tbCity.Location = new System.Drawing.Point(152, 104);
			this._tbCity.Name = "_tbCity";
			this._tbCity.Size = new System.Drawing.Size(128, 20);
			this._tbCity.TabIndex = 7;
			this._tbCity.Text = "";
			// 
			// LocationDialog
			// 
			this.AcceptButton = this._btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 301);
			this.Controls.Add(this._btnOk);
			this.Controls.Add(this._tbName);
			this.Controls.Add(this._tbAddress);
			this.Controls.Add(this._tbState);
			this.Controls.Add(this._tbCountry);
			this.Controls.Add(this._lbName);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._lbAdress);
			this.Controls.Add(this._lbState);
			this.Controls.Add(this._lbCountry);
			this.Controls.Add(this._lbCity);
			this.Controls.Add(this._tbCity);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LocationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Location Info";
			this.ResumeLayout(false);

		}

		public string LocationName
		{
			// Returns the box's current text, so reading after ShowDialog returns gives what the
			// user left in it.
			get { return _tbName.Text; }
			set { _tbName.Text = value; }
		}

		public string Country
		{
			get { return _tbCountry.Text; }
			set { _tbCountry.Text = value; }
		}

		public string State
		{
			get { return _tbState.Text; }
			set { _tbState.Text = value; }
		}

		public string City
		{
			get { return _tbCity.Text; }
			set { _tbCity.Text = value; }
		}

		public string Address
		{
			get { return _tbAddress.Text; }
			set { _tbAddress.Text = value; }
		}
	}
}
