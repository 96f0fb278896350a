/*
 * Holds five on/off features of a modem/WiFi custom app and converts them to and from one 16-bit
 * register value, one bit per feature.
 */
using Define.Utilities;

namespace WorkBench.DataClasses.Configurator
{
    public class CustomApp_ModemWiFi
    {
        #region dynamic properties

        /// <summary>
        /// True only when all five flags are false, which is exactly when
        /// GetRegisterValueFromSettings returns 0.
        /// </summary>
        public bool noneSelected { get { return (!this.remoteAccess && !this.sms && !this.email && !this.dataLog && !this.serverUpdates) ? true : false; } }

        #endregion

        public bool remoteAccess = false;
        public bool sms = false;
        public bool email = false;
        public bool dataLog = false;
        public bool serverUpdates = false;


        /// <summary>
        /// Sets bit indices 0 to 4 in field order, from remoteAccess to serverUpdates. For example,
        /// sms and dataLog alone set bit indices 1 and 3; all other bits stay clear.
        /// </summary>
        public ushort GetRegisterValueFromSettings()
        {
            ushort result = 0;

            if (remoteAccess)
                Helper.SetBit(0, ref result);
            if (sms)
                Helper.SetBit(1, ref result);
            if (email)
                Helper.SetBit(2, ref result);
            if (dataLog)
                Helper.SetBit(3, ref result);
            if (serverUpdates)
                Helper.SetBit(4, ref result);

            return result;
        }


        /// <summary>
        /// Inverse of GetRegisterValueFromSettings. Every flag is overwritten, and bits above index
        /// 4 in val are ignored.
        /// </summary>
        public void SetFromRegisterValue(ushort val)
        {
            remoteAccess = Helper.IsBitSet(0, val);
            sms = Helper.IsBitSet(1, val);
            email = Helper.IsBitSet(2, val);
            dataLog = Helper.IsBitSet(3, val);
            serverUpdates = Helper.IsBitSet(4, val);
        }
    }
}
