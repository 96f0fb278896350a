using System;

namespace Define.Utilities {
	/// <summary>
	/// Register conversions. A 32-bit value spans two registers, low word first: [0] = bits 0..15,
	/// [1] = bits 16..31.
	/// </summary>
	public static class MyConvert {
		public static byte S8_to_U8(sbyte value) {
			return unchecked((byte)value);
		}

		public static sbyte U8_to_S8(byte value) {
			return unchecked((sbyte)value);
		}

		public static short U16_to_S16(ushort value) {
			return unchecked((short)value);
		}

		public static uint TwoU16s_to_U32(ushort[] words) {
			return (uint)(words[0] | (words[1] << 16));
		}

		public static int TwoU16s_to_S32(ushort[] words) {
			return unchecked((int)TwoU16s_to_U32(words));
		}

		public static float TwoU16s_to_Float(ushort[] words) {
			return BitConverter.ToSingle(BitConverter.GetBytes(TwoU16s_to_U32(words)), 0);
		}

		public static ushort[] U32_to_TwoU16s(uint value) {
			return new ushort[] { (ushort)(value & 0xFFFF), (ushort)(value >> 16) };
		}

		public static ushort[] S32_to_TwoU16s(int value) {
			return U32_to_TwoU16s(unchecked((uint)value));
		}

		/// <summary>
		/// A signed 24-bit value as two registers: [0] = bits 0..15, [1] = bits 16..23 (the sign
		/// byte), e.g. -2 gives 0xFFFE, 0x00FF.
		/// </summary>
		public static ushort[] S24_to_TwoU16s(int value) {
			ushort[] words = S32_to_TwoU16s(value);
			words[1] &= 0xFF;
			return words;
		}

		/// <summary>The value's digits in base 2, 8, 10 or 16, without padding: 10 in base 8 gives "12".</summary>
		public static string Decimal_to_Base(int value, int toBase) {
			return Convert.ToString(value, toBase);
		}
	}
}
