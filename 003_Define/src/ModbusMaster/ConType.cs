namespace Define.ModbusMaster
{
    /// <summary>
    /// The link TcpRtuWrap talks over. ConSettUC stores the tab index of its RTU / TCP / Mobile tabs as
    /// this value, so RTU = 0, TCP = 1 and MOBILE = 2. COM and SERIAL_PORT are other names for RTU,
    /// TCPIP and TCP_IP other names for TCP.
    /// </summary>
    public enum ConType
    {
        RTU = 0,
        TCP = 1,
        MOBILE = 2,
        RTU_OVR_BLE = 3,
        TCP_BLE = 4,

        COM = RTU,
        SERIAL_PORT = RTU,
        TCPIP = TCP,
        TCP_IP = TCP
    }
}
