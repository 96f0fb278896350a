/*
 * Declares a plain enumeration with no behavior.
 */
namespace WorkBench.DataClasses
{
    public enum IMtype
    {
        /// <summary>
        /// Zero, so default-initialized IMtype values read as NULL.
        /// </summary>
        NULL = 0,
        /// <summary>
        /// Implicitly numbered: IN_ISO is 1, through NIMBUS_NTC at 6.
        /// </summary>
        IN_ISO,
        IN_NONISO,
        OUT_ISO,
        NIMBUS_CURRENT,
        NIMBUS_VOLTAGE,
        NIMBUS_NTC,
    }
}
