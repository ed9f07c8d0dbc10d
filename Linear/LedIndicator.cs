using System.Drawing;
using System.Windows.Forms;

/// <summary>A button that shows an LED: its on colour when Value is true, dark grey when false.</summary>
public class LedIndicator : Button
{
	private bool value;
	private Color onColor = Color.Empty;

	public int CurrentColorValue { get; set; }
	public Color DefaultColor { get; set; }
	public bool IncrementColorValue { get; set; }
	public bool ReadOnly { get; set; }

	public bool Value
	{
		get { return value; }
		set
		{
			this.value = value;
			// An unset on colour falls back to DefaultColor; off always shows DimGray.
			BackColor = value ? (onColor.IsEmpty ? DefaultColor : onColor) : Color.DimGray;
		}
	}

	public void SetOnColor(Color color)
	{
		onColor = color;
		// Reassigning the current state repaints at once with the new colour.
		Value = value;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		// the LED shows its colour alone, without the button's text
		e.Graphics.Clear(BackColor);
	}
}
