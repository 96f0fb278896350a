namespace WorkBench.DataClasses
{
    /// <summary>
    /// Configuration Change Flag Container, so that we know what has been changed.
    /// </summary>
    class ConfigChangedFlags
    {
        private int _value = 0;

        public int value
        {
            get { return this._value; }
        }
        /// <summary>
        /// Each member is a bit index into value, so INPUT is bit 0 and META is bit 8.
        /// </summary>
        public enum FlagType
        {
            INPUT = 0,
            SEC_INPUT,
            DIGITAL_INPUT,
            TOTALIZER,
            SETPOINT,
            RELAY,
            LOGGING,
            AUXILIARY,
            META
        }
        public void SetFlag(FlagType flagType)
        {
            // Bits are only ever set here, never cleared, so flags accumulate for the object's
            // lifetime.
            Define.Utilities.Helper.SetBit((int)flagType, ref this._value);
        }


    }
}
