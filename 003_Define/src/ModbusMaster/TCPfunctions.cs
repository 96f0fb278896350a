/*
 * Modbus TCP client over one shared socket. Open connects with a time limit, or reuses the socket
 * while it is still connected to the same host and port. Transact wraps a PDU in an MBAP header,
 * sends it, and waits for the reply with the same transaction id and unit. Close drops the socket
 * and clears TcpRtuWrap.isConnected. All state is static, so only one link is open at a time, and
 * Transact returns null until Open has succeeded.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace Define.ModbusMaster
{
    /// <summary>The socket side of TcpRtuWrap: Modbus TCP (MBAP header, unit id = station id).</summary>
    public static class TCPfunctions
    {
        internal static byte[] lastReceivedData = new byte[0];

        private static TcpClient client;
        private static NetworkStream stream;
        private static string connectedHost;
        private static int connectedPort;
        /// <summary>
        /// Incremented before each request, so the first id is 1; as a ushort it wraps from 65535
        /// back to 0.
        /// </summary>
        private static ushort transactionId;

        /// <summary>The data bytes of the last raw or FC23 register read.</summary>
        public static byte[] GetLastReceivedData()
        {
            return lastReceivedData;
        }

        internal static bool Open(string host, int port, int timeout)
        {
            if (client != null && client.Connected && connectedHost == host && connectedPort == port)
                return TcpRtuWrap.isConnected = true;

            Close();
            var newClient = new TcpClient();
            try
            {
                IAsyncResult pending = newClient.BeginConnect(host, port, null, null);
                // WaitOne bounds the connect to timeout ms; if it lapses, only the new client is
                // closed, and the earlier link was already closed above.
                if (!pending.AsyncWaitHandle.WaitOne(timeout) || !newClient.Connected)
                {
                    newClient.Close();
                    return false;
                }
                newClient.EndConnect(pending);
                // Sends each small request frame at once instead of holding it for Nagle batching.
                newClient.NoDelay = true;
                client = newClient;
                stream = client.GetStream();
                connectedHost = host;
                connectedPort = port;
                return TcpRtuWrap.isConnected = true;
            }
            catch (Exception)
            {
                newClient.Close();
                return false;
            }
        }

        internal static void Close()
        {
            if (client == null)
                return;
            client.Close();
            client = null;
            stream = null;
            TcpRtuWrap.isConnected = false;
        }

        /// <summary>Sends one request PDU to unit; returns the reply PDU, or null.</summary>
        internal static byte[] Transact(byte unit, byte[] pdu, int timeout)
        {
            if (stream == null)
                return null;

            // Bytes 0-1 hold the id big-endian, 2-3 the protocol id left at zero, and 4-5 the
            // count of unit byte plus PDU. A 5-byte read PDU gives length 6 and a 12-byte frame.
            ushort id = ++transactionId;
            byte[] frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(id >> 8);
            frame[1] = (byte)id;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = unit;
            Array.Copy(pdu, 0, frame, 7, pdu.Length);

            try
            {
                stream.ReadTimeout = timeout;
                stream.Write(frame, 0, frame.Length);

                // a late reply to an earlier request that timed out is skipped
                DateTime deadline = DateTime.Now.AddMilliseconds(timeout);
                while (DateTime.Now < deadline)
                {
                    byte[] header = ReadExactly(7);
                    int length = header[4] << 8 | header[5];
                    // The length includes the unit byte, so below 2 there is no function code. The
                    // IOException has no inner socket error, so the link is closed.
                    if (length < 2)
                        throw new IOException("bad MBAP length");
                    byte[] reply = ReadExactly(length - 1);
                    // A reply for another id or unit is dropped, and the loop reads the next
                    // frame.
                    if ((header[0] << 8 | header[1]) == id && header[6] == unit)
                        return reply;
                }
                return null;
            }
            catch (IOException ex)
            {
                // a meter that stays silent leaves the link usable (a late reply is skipped above);
                // anything else leaves the stream out of step, so the link is closed
                var socketError = ex.InnerException as SocketException;
                if (socketError == null || socketError.SocketErrorCode != SocketError.TimedOut)
                    Close();
                return null;
            }
            catch (Exception)
            {
                Close();
                return null;
            }
        }

        private static byte[] ReadExactly(int count)
        {
            byte[] buf = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = stream.Read(buf, got, count - got);
                // A zero-byte read means the peer closed the connection; Transact then closes the
                // link.
                if (n == 0)
                    throw new IOException("connection closed");
                got += n;
            }
            return buf;
        }
    }
}
