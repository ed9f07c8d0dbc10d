using System;
using System.Windows.Forms;

namespace Linear
{
	/// <summary>A GroupBox that raises one event when the user checks another of its radio buttons.</summary>
	public class RadioGroup : GroupBox
	{
		private RadioButton checkedRadioButton;
		private bool quiet;

		public event RadioGroupChangedDelegate RadioGroupChangedEvent;

		public RadioButton CheckedRadioButton
		{
			get { return checkedRadioButton; }
			// Only records the button; it neither checks it nor raises the event.
			set { checkedRadioButton = value; }
		}

		/// <summary>Checks a radio button without raising RadioGroupChangedEvent.</summary>
		public void CheckRadioButtonQuiet(RadioButton radioButton)
		{
			quiet = true;
			// Checking raises CheckedChanged at once, which quiet turns away, so the field is set
			// on the next line.
			radioButton.Checked = true;
			checkedRadioButton = radioButton;
			quiet = false;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			RadioButton radioButton = e.Control as RadioButton;
			if(radioButton != null)
				radioButton.CheckedChanged += radioButton_CheckedChanged;
			base.OnControlAdded(e);
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			// only the newly checked button counts, and not while the form is being built
			if(!radioButton.Checked || quiet || !Created)
				return;
			checkedRadioButton = radioButton;
			if(RadioGroupChangedEvent != null)
				RadioGroupChangedEvent(this, new RadioGroupEventArgs());
		}
	}

	public class RadioGroupEventArgs : EventArgs
	{
	}

	public delegate void RadioGroupChangedDelegate(object sender, RadioGroupEventArgs e);
}
