using System.Globalization;

namespace System.Windows.Forms
{
	/// <summary>
	/// A text box that takes only a number: digits, one DecimalPoint and, when AllowNegative is
	/// set, a leading NegativeSign, within MaxWholeDigits, MaxDecimalPlaces and RangeMin..RangeMax.
	/// Double, Int and Long read and write the value. Prefix stands before the number, and when
	/// DigitsInGroup is above 0 the whole part is split into groups by GroupSeparator.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		public bool AllowNegative { get; set; } = true;
		public char DecimalPoint { get; set; } = '.';
		public char GroupSeparator { get; set; } = ',';
		public char NegativeSign { get; set; } = '-';
		public int DigitsInGroup { get; set; }
		public int MaxDecimalPlaces { get; set; } = 4;
		public int MaxWholeDigits { get; set; } = 9;
		public string Prefix { get; set; } = "";
		public double RangeMin { get; set; } = double.MinValue;
		public double RangeMax { get; set; } = double.MaxValue;
		/// <summary>The forms' designer code sets it (0 or 65536); nothing reads it.</summary>
		public int Flags { get; set; }

		/// <summary>The value shown; an empty box reads as 0.</summary>
		public double Double
		{
			get
			{
				double value;
				return double.TryParse(Number(Text), NumberStyles.Number, Format(), out value) ? value : 0;
			}
			set
			{
				string pattern = (DigitsInGroup > 0 ? "#,##0" : "0") + (MaxDecimalPlaces > 0 ? "." + new string('#', MaxDecimalPlaces) : "");
				Text = Prefix + value.ToString(pattern, Format());
			}
		}

		public int Int { get { return (int)Double; } set { Double = value; } }
		public long Long { get { return (long)Double; } set { Double = value; } }

		/// <summary>A typed character is refused when the text it would make is no number.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar))
			{
				string text = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
				e.Handled = !IsNumber(text);
			}
			base.OnKeyPress(e);
		}

		private bool IsNumber(string text)
		{
			string s = Number(text);
			if (DigitsInGroup > 0)
				s = s.Replace(GroupSeparator.ToString(), "");
			if (s.Length > 0 && s[0] == NegativeSign)
			{
				if (!AllowNegative)
					return false;
				s = s.Substring(1);
			}
			string[] parts = s.Split(DecimalPoint);
			if (parts.Length > 2 || parts[0].Length > MaxWholeDigits || (parts.Length == 2 && parts[1].Length > MaxDecimalPlaces))
				return false;
			string digits = s.Replace(DecimalPoint.ToString(), "");
			foreach (char c in digits)
				if (c < '0' || c > '9')
					return false;
			double value;
			return digits.Length == 0 || (double.TryParse(Number(text), NumberStyles.Number, Format(), out value)
				&& value >= RangeMin && value <= RangeMax);
		}

		private string Number(string text)
		{
			return Prefix != null && Prefix.Length > 0 && text.StartsWith(Prefix) ? text.Substring(Prefix.Length) : text;
		}

		private NumberFormatInfo Format()
		{
			NumberFormatInfo format = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
			format.NumberDecimalSeparator = DecimalPoint.ToString();
			format.NumberGroupSeparator = GroupSeparator.ToString();
			format.NegativeSign = NegativeSign.ToString();
			if (DigitsInGroup > 0)
				format.NumberGroupSizes = new int[] { DigitsInGroup };
			return format;
		}
	}
}
