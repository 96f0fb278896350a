using WorkBench.Helpers;

namespace WorkBench.DataClasses
{
    /*************************************************************************/
    // This is the base class for storing Register Types.  It holds basic data that
    // is common to all register types.   
    /************************************************************************/
    public class RegInfo
    {
        public int regAddress;      // Base address of register - may be absolute, relative, or pure block
        public string name = "";            // Register's name (type name - alias)
        public RegType regType = RegType.NULL;  // Register type
        public string description = ""; // Misc. comments for user
        /// <summary>
        /// Defaults to null, unlike name and description, which default to empty, so readers must
        /// test for null.
        /// </summary>
        public string value = null;         // the register's current value

        public RegInfo()
        {

        }

        /// <summary>
        /// Copies every field. The copy stays independent of the source because strings are
        /// immutable. Throws NullReferenceException if regInfo is null.
        /// </summary>
        public RegInfo(RegInfo regInfo)
        {
            name = regInfo.name;
            regType = regInfo.regType;
            regAddress = regInfo.regAddress;
            description = regInfo.description;
            value = regInfo.value;
        }
    }
}
