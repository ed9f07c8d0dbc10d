using System;
using System.Windows.Forms;

namespace Linear
{
	/// <summary>A TextBox whose text can be set without raising TextChanged.</summary>
	public class QuietText : TextBox
	{
		private bool quiet;

		public void SetTextQuiet(string text)
		{
			// Set around the assignment so only this change skips TextChanged.
			quiet = true;
			Text = text;
			quiet = false;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if(!quiet)
				base.OnTextChanged(e);
		}
	}
}
