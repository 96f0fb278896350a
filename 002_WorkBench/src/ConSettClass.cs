/*
 * Holds connection settings for three link kinds (serial RTU, TCP/IP and mobile network), with a
 * station ID for each kind, timeouts for RTU and TCP, and the conType selector.
 */
using Define.ModbusMaster;

namespace WorkBench
{
    internal class ConSettClass
    {
        public ConType conType;

        // RTU parameters
        public int statID_RTU;

        public int timeout_RTU;

        public string comPort;

        // TCP/IP parameters
        public int statID_TCP;

        public int timeout_TCP;

        public string IP_TCP;

        public int port_TCP;

        // Mobile network parameters
        public int statID_Mobile;

        public string IP_Mobile;

        public int port_Mobile;
    }
}
