/*
 * Holds the connection settings for each link type (programming port, RTU, TCP, modem) as mutable
 * fields with starting values, plus a flag object that can be shared by reference.
 */
namespace WorkBench.ComClasses
{
    internal class ConSettClass
    {
        /// <summary>
        /// default() of an enum is its zero value.
        /// </summary>
        public Define.ModbusMaster.ConType conType = default(Define.ModbusMaster.ConType);

        public int statID_Prog = 1;
        public string comPort_Prog = "";

        public int statID_RTU = 1;
        public string comPort_RTU = "";

        public int lastBaudRate = -1;

        public int statID_TCP = 1;
        public int timeout_TCP = 1000;
        public string IP_TCP = "";
        public int port_TCP = 502;

        public int statID_Modem = 1;
        public string IP_Modem = "";
        public int port_Modem = 502;
    }

    /// <summary>
    /// Wrapping the bool in a class lets several holders read and change one shared flag through
    /// the same reference.
    /// </summary>
    public class WritePendingFlag
    {
        public bool flag = false;
    }
}
