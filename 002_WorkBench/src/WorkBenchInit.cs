/*
 * Declares shared int-backed enumerations for register types, tooltip topics and OEMcomp options,
 * numbered implicitly from 0.
 */
namespace WorkBench
{
    #region Enumerations
    /// <summary>
    /// Specify reg types
    /// </summary>
    public enum regType : int
    {
        /// <summary>
        /// Values follow declaration order, so U8 is 0, ASCII 6 and NULL 10.
        /// </summary>
        U8, S8, U16, S16, U32, S32, ASCII, F32, U24, S24, NULL
    }

    public enum ToolTipType : int
    {
        /// <summary>
        /// Values run 0 to 40 by position, so inserting a member shifts every later number.
        /// </summary>
        OFFSET_TRIM, LINEARIZATION, FILTER_TIME, LIMIT_OUT, JUMP_RANGE,
        FACTORY_DEFAULT, CUSTOM_SCALING, TWO_POINT, FAST_COUNT_IM, DEBOUNCED_COUNT_IM, GEN_FREQ_IM,
        FLOW_COUNT_IM, FLOW_RATE_IM, RPM_IM, CURRENT_A, CURRENT_KW, CURRENT_KVA,
        STATUS, FREQ_DI, FLOW_COUNT_DI, FLOW_RATE_DI, RPM_DI,
        UP_COUNT, UP_DOWN_COUNT, GATED_UP, DEBOUNCED_UP,
        DEBOUNCED_UP_DOWN, DEBOUNCED_GATED_UP, ON_POWER_UP,
        SET_VAL_DI, CUR_VAL_TOT, SET_VAL_TOT, FIXED_SOURCE_AO,
        SCADA_AO, MULTIPLEXER_AO, SOURCE_AO, SCALING_AO, SCADA_REG1,
        SCADA_REG2, SUMMARY, NULL
    }

    public enum OEMcomp : int
    {
        DEFINE, GALNETIX, IXTAVIA
    }
    
    #endregion
}
