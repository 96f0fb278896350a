using System;
using System.Linq;
using System.Text;
using System.Net;
using Define.Utilities;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Define;
using ProductInfo = Define.ProductInfo;
using Define.UICommon;

namespace WorkBench.Net
{
    public class WiFlyDiscovery
    {
        public event EventHandler<EventArgs<String, String, ProductInfo.DeviceType>> WiFlyDiscovered;

        /// <summary>
        /// Receive buffer of 512 bytes; a longer datagram does not fit.
        /// </summary>
        private class StateObject
        {
            public Socket workSocket = null;
            public int BufferSize = 512;
            public byte[] buffer = null;
            public StateObject()
            {
                buffer = new byte[BufferSize];
            }
        }
        /// <summary>
        /// A single socket is created once per instance and reused by every Start.
        /// </summary>
        private Socket udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        private bool running = false;
        private const int port = 55555;
        /// <summary>
        /// Matching uses Contains, so "Zen" would also match text containing "Zen16". This is why
        /// ZenMini is tested first, before this list.
        /// </summary>
        private string[] matchStringsZen16 = { "A16", "Zen16", "Zen" };
        private string matchStringZenMini = "ZenMini";

        public WiFlyDiscovery()
        {
            try
            {
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, port);
                // Setup errors are swallowed, so a failed Bind on a busy port only shows up as no
                // discoveries.
                // Not supported under Mono on Linux; the bind below does not depend on it.
                try { udpSocket.SetSocketOption(SocketOptionLevel.Udp, SocketOptionName.Debug, 1); } catch (Exception) { }
                // ReuseAddress lets another listener share the discovery port.
                udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                udpSocket.Bind(endpoint);
                udpSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 0);

            }
            catch (Exception) { }
        }

        public void Start()
        {
            try
            {
                running = true;
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, port);
                EndPoint tempRemoteEP = (EndPoint)endpoint;

                StateObject packetState = new StateObject();
                packetState.workSocket = udpSocket;
                udpSocket.BeginReceiveFrom(packetState.buffer, 0, packetState.BufferSize, SocketFlags.None, ref tempRemoteEP, new AsyncCallback(ReceiveCallback), packetState);
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Only clears the flag; the pending receive stays active until the next datagram arrives,
        /// and that callback then exits.
        /// </summary>
        public void Stop()
        {
            running = false;
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            if (!running)
            {
                //clean thread exit
                return;
            }

            IPEndPoint endpoint = new IPEndPoint(IPAddress.Any, port);
            EndPoint tempRemoteEP = (EndPoint)endpoint;

            StateObject packetState = (StateObject)ar.AsyncState;
            Socket subSocket = packetState.workSocket;

            // tempRemoteEP now holds the sender's address, which is later reported as the device
            // IP.
            int bytesRead = 0;
            try
            {
                bytesRead = subSocket.EndReceiveFrom(ar, ref tempRemoteEP);
            }
            catch (SocketException)
            {
                // A datagram too long for the buffer, or a socket error, counts as nothing read:
                // that datagram is lost, nothing below matches, and the receive goes on.
            }

            // The bytes past this packet are cleared, so nothing of a longer earlier packet is
            // left, and the buffer is decoded before the next receive reuses it.
            Array.Clear(packetState.buffer, bytesRead, packetState.BufferSize - bytesRead);
            string resp = System.Text.Encoding.ASCII.GetString(packetState.buffer);
            IPEndPoint endPnt = (IPEndPoint)tempRemoteEP;

            //make sure the thread is wanted before starting a new receive
            if (running)
                subSocket.BeginReceiveFrom(packetState.buffer, 0, packetState.BufferSize, SocketFlags.None, ref tempRemoteEP, new AsyncCallback(ReceiveCallback), packetState);

            ProductInfo.DeviceType devType = ProductInfo.DeviceType.NULL;
            string matchString = "";
            if (resp.Contains(matchStringZenMini))
            {
                matchString = matchStringZenMini;
                devType = ProductInfo.DeviceType.ZEN_IOT;
            }
            foreach (string unit in matchStringsZen16)
            {
                if (devType == ProductInfo.DeviceType.NULL && resp.Contains(unit))
                {
                    matchString = unit;
                    devType = ProductInfo.DeviceType.ZEN_16;
                    break;
                }
            }

            //Match found
            if (matchString != "" && devType != ProductInfo.DeviceType.NULL)
            {
                //extract device name
                int startInd = resp.IndexOf(matchString);
                // Skips the match string plus one separator character; the name runs to the first
                // NUL.
                string devName = resp.Substring(startInd + matchString.Length + 1);
                int endInd = devName.IndexOf('\0');
                if (endInd != -1)
                    devName = devName.Substring(0, endInd);

                if (WiFlyDiscovered != null)
                    WiFlyDiscovered(this, new EventArgs<string, string, ProductInfo.DeviceType>(endPnt.Address.ToString(), devName, devType));
            }
        }
    }
}
