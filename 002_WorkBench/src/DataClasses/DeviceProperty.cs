using System;
using System.Windows.Forms;
using Define.ModbusMaster;
using Define.Utilities;

namespace WorkBench.DataClasses
{
    /// <summary>
    /// One configuration value of a device and the register(s) it lives in. T is the value the
    /// program works with, TRaw the width it has on the device (byte: the low byte of one register;
    /// short/ushort: one register; int/uint/float: two registers, low word first; string: text, two
    /// characters a register). Presets: NONE converts the number as it is; ZERO_BASED_ENUM holds an
    /// enum as its zero-based position among the enum's values; FLAG holds a bool as bit index of
    /// the register; NON_READ_WRITE is kept in the program only, never read or written.
    /// </summary>
    [Serializable()]
    public class DeviceProperty<T, TRaw> : IDeviceProperty, IDeviceProperty_String
    {
        public T value;
        public bool forceWrite = false;

        public int register = -1;
        public int regCount = 1;
        public DevicePropertyPreset preset = DevicePropertyPreset.NONE;
        public int index = 0;

        public DeviceProperty()
        {
        }

        public DeviceProperty(int register) : this(register, DevicePropertyPreset.NONE, 0)
        {
        }

        /// <summary>Text of regCount registers.</summary>
        public DeviceProperty(int register, int regCount) : this(register, DevicePropertyPreset.NONE, 0)
        {
            this.regCount = regCount;
        }

        public DeviceProperty(int register, DevicePropertyPreset preset, int index)
        {
            this.register = register;
            this.preset = preset;
            this.index = index;
            // An enum's own width on the device is one register.
            Type raw = typeof(TRaw);
            regCount = (raw == typeof(int) || raw == typeof(uint) || raw == typeof(float)) ? 2 : 1;
            if (typeof(T) == typeof(string))
                value = (T)(object)"";
        }

        #region IDeviceProperty

        public bool ReadValue()
        {
            if (preset == DevicePropertyPreset.NON_READ_WRITE)
                return true;

            if (typeof(T) == typeof(string))
            {
                string text = "";
                if (!TcpRtuWrap.ReadTextRegisters(register, regCount, ref text))
                    return false;
                value = (T)(object)text.TrimEnd('\0', ' ');
                return true;
            }

            long raw = 0;
            if (!ReadRaw(ref raw))
                return false;

            if (preset == DevicePropertyPreset.FLAG)
                value = (T)(object)Helper.IsBitSet(index, raw);
            else if (preset == DevicePropertyPreset.ZERO_BASED_ENUM)
            {
                Array members = Enum.GetValues(typeof(T));
                if (raw < 0 || raw >= members.Length)
                    return false;
                value = (T)members.GetValue(raw);
            }
            else if (typeof(T).IsEnum)
                value = (T)Enum.ToObject(typeof(T), raw);
            else if (typeof(T) == typeof(float))
                value = (T)(object)MyConvert.TwoU16s_to_Float(MyConvert.U32_to_TwoU16s((uint)raw));
            else if (typeof(T) == typeof(bool))
                value = (T)(object)(raw != 0);
            else
                value = (T)Convert.ChangeType(raw, typeof(T));
            return true;
        }

        /// <summary>
        /// Writes the value when it differs from refValue (the value as last read) or when
        /// forceWrite is set; otherwise leaves the device alone.
        /// </summary>
        public bool WriteValueIfDifferentOrForced(object refValue)
        {
            if (preset == DevicePropertyPreset.NON_READ_WRITE)
                return true;
            if (!forceWrite && Equals(value, refValue))
                return true;
            return WriteValue();
        }

        public object GetValue()
        {
            return value;
        }

        public void SetValue(object newValue)
        {
            value = (T)newValue;
        }

        public void ClearForceWriteFlag()
        {
            forceWrite = false;
        }

        #endregion

        public void SetupTextBoxValueAndMaxLength(TextBox txt)
        {
            txt.MaxLength = regCount * 2;
            txt.Text = Convert.ToString(value);
        }

        private bool WriteValue()
        {
            if (typeof(T) == typeof(string))
            {
                // The whole field is written, padded with zeros, so a shorter text leaves no tail
                // of the old one.
                string text = Convert.ToString(value) ?? "";
                if (text.Length > regCount * 2)
                    text = text.Substring(0, regCount * 2);
                return TcpRtuWrap.WriteTextRegisters(text.PadRight(regCount * 2, '\0'), register);
            }

            long raw = 0;
            if (preset == DevicePropertyPreset.FLAG)
            {
                // Only this property's bit changes; the rest of the register is kept.
                ushort[] data = null;
                if (!TcpRtuWrap.ReadRegisterBlock(ref data, register, regCount))
                    return false;
                raw = regCount == 2 ? MyConvert.TwoU16s_to_U32(data) : data[0];
                raw = (bool)(object)value ? raw | (1L << index) : raw & ~(1L << index);
            }
            else if (preset == DevicePropertyPreset.ZERO_BASED_ENUM)
                raw = Array.IndexOf(Enum.GetValues(typeof(T)), value);
            else if (typeof(T) == typeof(float))
                raw = BitConverter.ToUInt32(BitConverter.GetBytes((float)(object)value), 0);
            else if (typeof(T) == typeof(bool))
                raw = (bool)(object)value ? 1 : 0;
            else
                raw = Convert.ToInt64(value);

            return WriteRaw(raw);
        }

        /// <summary>The register(s) as a number of TRaw's width (signed types sign-extended).</summary>
        private bool ReadRaw(ref long raw)
        {
            ushort[] data = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref data, register, regCount))
                return false;

            Type rawType = typeof(TRaw);
            if (regCount == 2)
                raw = rawType == typeof(int) ? MyConvert.TwoU16s_to_S32(data) : (long)MyConvert.TwoU16s_to_U32(data);
            else if (rawType == typeof(byte) || rawType == typeof(bool))
                raw = data[0] & 0xFF;
            else if (rawType == typeof(sbyte))
                raw = MyConvert.U8_to_S8((byte)data[0]);
            else if (rawType == typeof(short))
                raw = MyConvert.U16_to_S16(data[0]);
            else
                raw = data[0];
            return true;
        }

        private bool WriteRaw(long raw)
        {
            if (regCount == 2)
                return TcpRtuWrap.WriteRegisterBlock(register, 2, MyConvert.U32_to_TwoU16s(unchecked((uint)raw)));
            return TcpRtuWrap.WriteRegisterBlock(register, 1, new ushort[] { unchecked((ushort)raw) });
        }
    }

    /// <summary>A property whose device width is its own type.</summary>
    [Serializable()]
    public class DeviceProperty<T> : DeviceProperty<T, T>
    {
        public DeviceProperty()
        {
        }

        public DeviceProperty(int register) : base(register)
        {
        }

        public DeviceProperty(int register, int regCount) : base(register, regCount)
        {
        }

        public DeviceProperty(int register, DevicePropertyPreset preset, int index) : base(register, preset, index)
        {
        }
    }
}
