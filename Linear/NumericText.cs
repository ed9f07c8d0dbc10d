/*
 * Provides a text box for whole or fractional numbers, in decimal, hex or floating form, kept
 * between a minimum and a maximum. Key presses are filtered as they are typed. Pressing Enter, or
 * leaving the box after the text changed, parses the text. The parsed number is clamped to the
 * range, written back through SetTextQuiet and reported by ValueChanged. Setting Value, Minimum or
 * Maximum in code also clamps and rewrites the text, but raises no event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace Linear
{
	public class NumericText : QuietText
	{
		/// <summary>
		/// Dec is an alias with the same value as Decimal.
		/// </summary>
		public enum Mode { Decimal, Hex, Double, Dec = Decimal };
		public const string DEF_DEC_FORMAT = "D";
		public const string DEF_HEX_FORMAT = "X";
		public const string DEF_DOUBLE_FORMAT = "0.######";

		private Mode mode;
		private double minimum;
		private double maximum = 255;
		private double value;

		private string format = DEF_DEC_FORMAT;

		/// <summary>
		/// Holds the text captured when focus arrives, so that leaving the box parses only if the
		/// text was edited.
		/// </summary>
		private string oldText;

		private System.ComponentModel.IContainer components;

		public NumericText()
		{
			InitializeComponent();
		}

		public Mode NumberMode
		{
			get { return mode; }
			set
			{
				if(value != mode)
				{
					mode = value;
					SetModeAndFormat(mode);
				}
			}
		}

		/// <summary>
		/// A null format selects the default for the mode. In Decimal and Hex modes the bounds and
		/// the value are rounded to whole numbers, and the text is then redrawn in the new format.
		/// </summary>
		public void SetModeAndFormat(Mode mode, string format = null)
		{
			if(format == null)
			{
				switch(mode)
				{
					case Mode.Decimal:
						this.format = DEF_DEC_FORMAT; break;
					case Mode.Hex:
						this.format = DEF_HEX_FORMAT; break;
					case Mode.Double:
						this.format = DEF_DOUBLE_FORMAT; break;
					default:
						throw new ArgumentException("Invalid mode");
				}
			}
			else
			{
				if(mode != Mode.Decimal && mode != Mode.Hex && mode != Mode.Double)
				{
					throw new ArgumentException("Invalid mode");
				}
				this.format = format;
			}
			this.mode = mode;

			if(mode != Mode.Double)
			{
				minimum = Math.Round(minimum);
				maximum = Math.Round(maximum);
				value = Math.Round(value);
			}

			SetText(value);
		}

		public event ValueChangedDelegate ValueChanged;

		public double Value
		{
			get { return value; }
			set
			{
				// For example, with the range 0 to 255, setting 300 stores 255 and rewrites the
				// text.
				value = Math.Max(minimum, Math.Min(maximum, value));
				if(value != this.value)
				{
					this.value = value;
					SetText(this.value);
				}
			}
		}
		public double Maximum
		{
			get { return maximum; }
			set
			{
				// Lowering the maximum below the current value pulls the value down to match.
				if(mode != Mode.Double)
				{
					value = Math.Round(value);
				}
				if(value != maximum)
				{
					maximum = value;
					if(this.value > maximum)
					{
						this.value = maximum;
						SetText(this.value);
					}
				}
			}
		}
		public double Minimum
		{
			get { return minimum; }
			set
			{
				if(mode != Mode.Double)
				{
					value = Math.Round(value);
				}
				if(value != minimum)
				{
					minimum = value;
					if(this.value < minimum)
					{
						this.value = minimum;
						SetText(this.value);
					}
				}
			}
		}

		private void validate()
		{
			if(mode == Mode.Decimal)
			{
				int i;
				// If parsing fails, the old value is kept, but the text is still reset to it and
				// the event still fires.
				if(Int32.TryParse(Text, out i))
				{
					value = Math.Max(minimum, Math.Min(maximum, i));
				}
			}
			else if(mode == Mode.Hex)
			{
				int i;
				// With Hex mode, "ff" parses to 255.
				if(Int32.TryParse(Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out i))
				{
					value = Math.Max(minimum, Math.Min(maximum, i));
				}
			}
			else
			{
				double i;
				if(Double.TryParse(Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out i))
				{
					value = Math.Max(minimum, Math.Min(maximum, i));
				}
			}
			SetText(value);
			if(ValueChanged != null)
				ValueChanged(this, new ValueChangedEventArgs(value, mode != Mode.Double));
		}

		private bool checkKeyChar(char keyChar)
		{
			// Control characters pass so that Backspace and the like still edit the text.
			if(keyChar < ' ' || keyChar == 127) // control char (ascii 127: del)
			{
				return true;
			}
			else if(keyChar >= '0' && keyChar <= '9') // 0-9
			{
				return true;
			}
			else if(mode == Mode.Hex && // hex digit
				((keyChar >= 'a' && keyChar <= 'f') || (keyChar >= 'A' && keyChar <= 'F')))
			{
				return true;
			}
			else if(keyChar == '.') // double-only .
			{
				return mode == Mode.Double && !Text.Contains('.');
			}
			else if(keyChar == '+' || keyChar == '-') // +/-
			{
				// +/- must go at beginning
				if(Text.Length == 0 || base.SelectionStart == 0)
				{
					// A minus is accepted at the start only when the minimum is zero or below,
					// since a negative entry would be clamped anyway.
					return
						keyChar == '+' ||
						minimum <= 0; // a leading - only when the minimum is not above 0
				}

				// if double, only allow after E/e
				return mode == Mode.Double && // double-only
					base.SelectionStart > 1 &&
					(Text[base.SelectionStart - 1] == 'E' || Text[base.SelectionStart - 1] == 'e');
			}
			else if(keyChar == 'E' || keyChar == 'e') // hex digit or double-only E/e
			{
				return mode == Mode.Hex ||
					(mode == Mode.Double && // double-only
					(!Text.Contains('E') && !Text.Contains('e')));
			}
			else
			{
				return false;
			}
		}

		private void SetText(double value)
		{
			if(mode == Mode.Double)
				base.SetTextQuiet(value.ToString(format, CultureInfo.InvariantCulture));
			else
				base.SetTextQuiet(((int)value).ToString(format));
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') // enter
			{
				validate();
				// Marking Enter handled stops the box from processing the key itself.
				e.Handled = true;
			}
			else
				e.Handled = !checkKeyChar(e.KeyChar);
			// The base call runs after Handled is set, so other KeyPress handlers see the
			// filtering result.
			base.OnKeyPress(e);
		}
		protected override void OnGotFocus(EventArgs e)
		{
			oldText = Text;
			base.OnGotFocus(e);
		}
		protected override void OnLostFocus(EventArgs e)
		{
			if(Text != oldText)
			{
				validate();
			}
			base.OnLostFocus(e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}

	public class ValueChangedEventArgs : EventArgs
	{
		public double Value;
		/// <summary>
		/// Set to true for Decimal and Hex modes and false for Double mode.
		/// </summary>
		public bool IsInt;

		public ValueChangedEventArgs(double value, bool isInt)
		{
			Value = value;
			IsInt = isInt;
		}
	}

	public delegate void ValueChangedDelegate(object sender, ValueChangedEventArgs e);
}
