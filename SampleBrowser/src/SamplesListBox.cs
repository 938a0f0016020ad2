using System;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms.Samples.SampleBrowser
{
	/// <summary>
	/// ListBox that adds Scroll and EndScroll events, which the form uses to hide and then re-place
	/// its overlay buttons.
	/// </summary>
	public class SamplesListBox : System.Windows.Forms.ListBox
	{
		public SamplesListBox()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
		}

		/// <summary>
		/// Overrides the WndProc method to intercept WM_VSCROLL message in order to
		/// catch the Scroll event of the listbox.
		/// </summary>
		/// <param name="m">The Windows Message to process. </param>
		protected override void WndProc(ref Message m)
		{
			// Message is WM_VSCROLL
			if ( m.Msg == 0x0115 )
			{
				// Low-word of the wparam is SB_ENDSCROLL (8)?
				if ( m.WParam.ToInt32() == 8 )
					OnEndScroll( EventArgs.Empty );
				else
					OnScroll( EventArgs.Empty );
			}

			// The base handler always runs after the events are raised, so normal scrolling still
			// takes place.
			base.WndProc (ref m);
		}

		/// <summary>
		/// Raised when the user is done scrolling through the list.
		/// </summary>
		public event System.EventHandler EndScroll;

		/// <summary>
		/// Fires the EndScroll event.
		/// </summary>
		protected virtual void OnEndScroll(EventArgs e)
		{
			// Raises the event only when at least one handler is attached.
			if (EndScroll != null)
				EndScroll(this, e);
		}

		/// <summary>
		/// Raised when the user scrolls through the list.
		/// </summary>
		public event System.EventHandler Scroll;

		/// <summary>
		/// Fires the Scroll event.
		/// </summary>
		protected virtual void OnScroll(EventArgs e)
		{
			// Raised for each WM_VSCROLL message other than the end-of-scroll notification, so it
			// can fire many times during one drag.
			if (Scroll != null)
				Scroll(this, e);
		}
	}
}
