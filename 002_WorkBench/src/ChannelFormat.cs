/*
 * Groups the settings used to display one channel; the constructor stores its five arguments
 * unchanged in public fields, which remain writable afterwards.
 */
namespace WorkBench
{
    /// <summary>
    /// This class holds the different formats that can be 
    /// displayed with DisplayChannel
    /// </summary>
    internal class ChannelFormat
    {
        #region Public Members
        public bool hasAlphaChar;
        /// <summary>
        /// Held as an int code, and stored even when hasAlphaChar is false.
        /// </summary>
        public int alphaChar;
        public string displayFormat;
        public regType thisRegType;
        public int srcReg;
        #endregion

        #region Public Methods
        public ChannelFormat(bool pHasAlphaChar, int pAlphaChar, string pDisplayFormat, regType pRegType, int pSrcReg)
        {
            hasAlphaChar = pHasAlphaChar;
            alphaChar = pAlphaChar;
            displayFormat = pDisplayFormat;
            thisRegType = pRegType;
            srcReg = pSrcReg;
        }
        #endregion
    }
}
