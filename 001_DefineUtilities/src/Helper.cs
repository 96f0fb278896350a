using System;
using System.Windows.Forms;

namespace Define.Utilities {
	public static class Helper {
		public static void InvalidateAndRefreshControl(this Control control) {
			control.Invalidate();
			control.Refresh();
		}

		/// <summary>
		/// Shows raw fixed-point register values with dp decimal places: with dp 2 the raw range
		/// -32768..32767 becomes -327.68..327.67 in steps of 0.01.
		/// </summary>
		public static void SetupNumControlForDP(NumericUpDown numUpDown, int dp) {
			SetupNumControlForDP(numUpDown, dp, Int32.MinValue, Int32.MaxValue);
		}

		public static void SetupNumControlForDP(NumericUpDown numUpDown, int dp, Int64 minRaw, Int64 maxRaw) {
			numUpDown.DecimalPlaces = dp;
			decimal divideFactor = (decimal)Math.Pow(10.0, dp);
			numUpDown.Minimum = (decimal)minRaw / divideFactor;
			numUpDown.Maximum = (decimal)maxRaw / divideFactor;
			numUpDown.Increment = 1m / divideFactor;
		}

		public static bool IsBitSet(int bitNum, long value) {
			return (value & (1L << bitNum)) != 0;
		}

		public static void SetBit(int bitNum, ref ushort value) {
			value = (ushort)(value | (1 << bitNum));
		}

		public static void SetBit(int bitNum, ref int value) {
			value |= 1 << bitNum;
		}

		public static void ClearBit(int bitNum, ref ushort value) {
			value = (ushort)(value & ~(1 << bitNum));
		}

		public static void ClearBit(int bitNum, ref int value) {
			value &= ~(1 << bitNum);
		}

		public static string FormatDateTime(DateTime dt) {
			return dt.ToString("dd-MMM-yyyy HH:mm:ss");
		}

		/// <summary>
		/// A byte as "0" plus three octal digits, e.g. 159 gives "0237": chars 1..3 are the
		/// three 3-bit fields, high to low.
		/// </summary>
		public static string EncodeOctalString(byte value) {
			return "0" + Convert.ToString(value, 8).PadLeft(3, '0');
		}

		/// <summary>
		/// Number format with dp decimal places, e.g. 2 gives "0.00" and 0 gives "0".
		/// </summary>
		public static string GetFormatString(int dp) {
			return dp > 0 ? "0." + new string('0', dp) : "0";
		}
	}
}
