/*
 * Drives a text command line on a serial module that is reached by bridging port 1 to port 3 of
 * Statix.device. EnterXPortProCLI must succeed first: it sets up the bridge at 9600 baud and runs
 * a "!" and "xyz" handshake until a ">>" prompt appears. PerformAction then sends "enable", runs
 * either the certificate upload or the IP-mode steps, and always sends "exit". ExitXPortProCLI
 * removes the bridge and sets the module's reset flag. Every command passes through
 * WriteASCIIAndGetResponse, which clears the serial buffers, writes, and collects bytes until a
 * read times out. Most callers then compare the reply against the prompt they expect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Define;
using Define.ModbusMaster;
using Define.Utilities;

using WorkBench.DataClasses;
using WorkBench.RegMaps;

namespace WorkBench
{
    public class XPortProComms
    {
        /// <summary>
        /// Set only by EnterXPortProCLI, which also returns it.
        /// </summary>
        private bool connected = false;

        /// <summary>
        /// These are the exact prompts expected after config, enable and "if 1". They are compared
        /// after CR/LF removal and trimming.
        /// </summary>
        private const string promptConfig = "(config)##";
        private const string promptEnable = "(enable)##";
        private const string promptEth0 = "(config-if:eth0)##";

        /// <summary>
        /// These defaults go to every command except the certificate lines, which pass their own
        /// values. A delay of 0 makes the Thread.Sleep calls return at once.
        /// </summary>
        private int postWriteDelay = 0;
        private int postReadDelay = 0;
        private int interCharDelay = 80;

        public enum Action { CERT, DYNAMIC, STATIC };

        /// <summary>
        /// This is a read-modify-write of a single register. Other bits in port1Flags are kept and
        /// only the reset bit is set. If either the Modbus read or the write fails, it returns
        /// false.
        /// </summary>
        public bool ResetXPortPro()
        {
            ushort[] port1Flags = null;
            if (!TcpRtuWrap.ReadRegisterBlock(ref port1Flags, RegMap_Zen16.port1Flags, 1))
                return false;

            int port1FlagsVal = port1Flags[0];

            Helper.SetBit(RegMap_Zen16.bInd_ResetXPort, ref port1FlagsVal);
            if (!TcpRtuWrap.WriteRegisterBlock(RegMap_Zen16.port1Flags, 1, new ushort[] { (ushort)port1FlagsVal }))
                return false;

            return true;
        }

        public bool EnterXPortProCLI()
        {
            connected = AttemptXppConnection();

            if (!connected)
            {
                Console.WriteLine("XPortPro connection failed first attempt.");

                // Attempt a retry.

                Statix.device.RemovePort1To3Bridge(Port.Mode.MACRO); // If this fails, it's ok, we'll retry anyway.

                connected = AttemptXppConnection();
            }

            if (connected)
            {
                StartListener();
            }

            return connected;
        }

        public bool ExitXPortProCLI()
        {
            StopListener();

            // Returns false if the bridge cannot be removed, and then no reset is requested.
            if (!Statix.device.RemovePort1To3Bridge(Port.Mode.MACRO))
                return false;

            // The reset's result is ignored, so the method still returns true after removing the
            // bridge.
            ResetXPortPro();

            Port port1 = Statix.device.GetPortUsingNum(1);

            return true;
        }



        public bool PerformAction(Action action, object data)
        {
            // If enable mode is not reached, the method returns without sending "exit".
            if (!SendAndCompareResponse("enable", true, true, true, promptEnable))
                return false;

            bool result1 = false;

            switch (action)
            {
                case Action.CERT:

                    string CACertFileContents;
                    try
                    {
                        // If the certificate file cannot be read, result1 stays false, but the
                        // "exit" below is still sent.
                        CACertFileContents = System.IO.File.ReadAllText(Statix.filePath_Cert + "BaltimoreCyberTrustRoot.crt");
                    }
                    catch (Exception)
                    {
                        break;
                    }

                    result1 = WriteCertificate(CACertFileContents);

                    break;

                case Action.DYNAMIC:
                case Action.STATIC:

                    result1 = EnterIp();

                    if (result1)
                    {
                        // STATIC skips the dhcp command, so only "write" is sent. Because of
                        // short-circuiting, "write" is skipped when dhcp fails.
                        bool ipOk = action == Action.STATIC || SetDynamicIP();

                        ipOk = ipOk && SendWrite(promptEth0);

                        // ExitIp runs even if dhcp or write failed, which returns the CLI to the
                        // enable prompt before "exit" is sent.
                        result1 = ExitIp() && ipOk;
                    }

                    break;
            }

            bool result2 = SendAndCompareResponse("exit", true, true, true, "Exiting command mode.");
            
            // Succeeds only if both the action and the exit succeeded.
            return (result1 && result2);
        }

        private void StartListener()
        {
        }

        private void StopListener()
        {
        }

        private bool AttemptXppConnection()
        {
            Port port1 = Statix.device.GetPortUsingNum(1);
            Port port3 = Statix.device.GetPortUsingNum(3);

            // If reading the port mode fails, no bridge is set.
            if (!port1.ReadPortMode())
                return false;

            port1.type = Define.ProductInfo.PortType.CLI;

            if (!Statix.device.SetPort1To3Bridge(Port.Baud._9600, 100))
                return false;

            DateTime dt0 = DateTime.Now;
            // Each pass sleeps 200 ms, so the 10-second window allows about 50 polls.
            TimeSpan timeout = new TimeSpan(0, 0, 10);

            bool foundPrompt = false;
            bool success = false;
            while (DateTime.Now < dt0 + timeout)
            {
                if (!foundPrompt)
                {
                    Console.WriteLine("Sending !");
                    // "!" is sent on every pass until a reply containing "!" is seen.
                    RTUfunctions.WriteRawASCII("!");
                }

                string rx = "";
                RTUfunctions.ReadExistingRawASCII(ref rx);

                if (foundPrompt)
                    Console.WriteLine("After xyz, received: " + rx);

                // This is an if/else, so a ">>" in the same chunk as the "!" is not counted;
                // success needs a later read.
                if (!foundPrompt && rx.Contains("!"))
                {
                    foundPrompt = true;
                    Console.WriteLine("Found !");
                    Console.WriteLine("Sending xyz");
                    // Sent once only, since foundPrompt stays true afterwards.
                    RTUfunctions.WriteRawASCIIWithInterCharDelay("xyz\r\n", 50);
                }
                else if (foundPrompt && rx.Contains(">>"))
                {
                    success = true;
                    break;
                }

                Thread.Sleep(200);
            }

            return success;
        }

        private bool WriteCertificate(string cert)
        {
            if (!SendAndCompareResponse("ssl", true, true, true, "(ssl)##"))
                return false;

            // This reply must match exactly before any certificate text is sent.
            if (!SendAndCompareResponse("authority", true, true, true, "Enter SSL Certificate followed by a blank line:"))
                return false;

            List<string> splitCertLines = new List<string>();
            int splitCertInd = 0;
            splitCertLines.Add("");

            // The certificate is cut into chunks of at most 32 characters. For example, 70
            // characters become chunks of 32, 32 and 6. An empty certificate gives one empty
            // chunk.
            int certLineMaxLen = 32;
            foreach (char c in cert)
            {
                if (splitCertLines[splitCertInd].Length < certLineMaxLen)
                    splitCertLines[splitCertInd] += c;
                else
                {
                    splitCertInd++;
                    splitCertLines.Add(c + "");
                }
            }

            bool len12Success = true;
            foreach (string certLine in splitCertLines)
            {
                // Each chunk is sent without CR or LF, written in one go (inter-char delay 0),
                // followed by a 150 ms wait. The reply must equal the chunk itself after CR/LF
                // removal and trimming, so newlines inside the certificate do not count in the
                // comparison.
                if (!SendAndCompareResponse(certLine, false, false, false, certLine, 0, 150, 0))
                {
                    len12Success = false;
                    break;
                }
            }

            // The two bare CRs make the blank line that ends certificate entry. They are sent only
            // when every chunk matched.
            if (len12Success)
            {
                SendCR();
                SendCR();
            }

            // "exit" is sent whether or not the upload succeeded, and if it fails, that failure
            // overrides the upload result.
            if (!SendAndCompareResponse("exit", true, true, true, promptEnable))
                return false;

            return len12Success;
        }

        private bool EnterIp()
        {
            if (!SendAndCompareResponse("config", true, true, true, promptConfig))
                return false;

            // "config" must reach the config prompt before "if 1" is sent, because each step is a
            // level below the one before it.
            if (!SendAndCompareResponse("if 1", true, true, true, promptEth0))
                return false;

            return true;
        }

        private void ShowIp()
        {
            string rx = WriteASCIIAndGetResponse("show\r\n", interCharDelay, postWriteDelay, postReadDelay);
            Console.WriteLine("Show: {0}", rx);
        }

        private bool ExitIp()
        {
            // Two exits step back from the eth0 level to config, then from config to enable.
            if (!SendAndCompareResponse("exit", true, true, true, promptConfig))
                return false;

            if (!SendAndCompareResponse("exit", true, true, true, promptEnable))
                return false;

            return true;
        }

        private bool SetDynamicIP()
        {
            // The reply is accepted if it contains either phrase.
            if (!SendAndCheckResponseContains("dhcp enable\r\n", new string[] { "will take effect", promptEth0 }))
                return false;

            return true;
        }

        private bool SendWrite(string prompt)
        {
            return SendAndCompareResponse("write", true, true, true, prompt);
        }

        /// <summary>
        /// The text is sent as given, with no CR/LF added and no echo removed. A match anywhere in
        /// the reply, including the echo, counts. Any exception returns false.
        /// </summary>
        private bool SendAndCheckResponseContains(string tx, string[] matchResponses)
        {
            try
            {
                string rx = WriteASCIIAndGetResponse(tx, interCharDelay, postWriteDelay, postReadDelay);


                // Remove any CRs or LFs as this interferes with comparison.
                string rxCrLfRemoved = rx.Replace("\n", "").Replace("\r", "").Trim();

                foreach (string resp in matchResponses)
                {
                    // Remove any CRs or LFs as this interferes with comparison.
                    string match = resp.Replace("\n", "").Replace("\r", "").Trim();

                    if (rxCrLfRemoved.Contains(match))
                    {
                        Console.WriteLine("Matched:\ntx: " + rxCrLfRemoved + "\nrx: " + match);
                        return true;
                    }
                }

                string failMsg = "-----------------------\n\nFailed to Match\n\n-----------------------\n\nTx: " + tx + "\n\nRx: " + rx + "\n\n";
                Console.WriteLine(failMsg);

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool SendAndCompareResponse(string tx, bool cr, bool lf, bool removeSelf, string matchResponse)
        {
            return SendAndCompareResponse(tx, cr, lf, removeSelf, matchResponse, interCharDelay, postWriteDelay, postReadDelay);
        }

        /// <summary>
        /// These parameters hide the fields of the same names, so the overload above passes the
        /// field defaults through them.
        /// </summary>
        private bool SendAndCompareResponse(string tx, bool cr, bool lf, bool removeSelf, string matchResponse, int interCharDelay, int postWriteDelay, int postReadDelay)
        {
            try
            {
                string txWithCR = tx;
                if (cr)
                {
                    txWithCR += "\r";
                }

                if (lf)
                {
                    txWithCR += "\n";
                }

                string rx = WriteASCIIAndGetResponse(txWithCR, interCharDelay, postWriteDelay, postReadDelay);


                // Examine the rx, and ignore the tx if it is "removeSelf".
                string rxStripped = removeSelf ? rx.Remove(0, txWithCR.Length) : rx;


                // Remove any CRs or LFs as this interferes with comparison.
                rxStripped = rxStripped.Replace("\n", "").Replace("\r", "").Trim();
                string match = matchResponse.Replace("\n", "").Replace("\r", "").Trim();

                // This is an exact comparison after the cleanup, so extra text such as a prompt
                // after the expected reply fails the match.
                if (!rxStripped.Equals(match))
                {
                    string failMsg = "-----------------------\n\nFailed to Match\n\n-----------------------\n\nTx: " + tx + "\n\nRx: " + rx + "\n\n";

                    // The match and stripped detail is added only when the expected reply differs
                    // from the command, which leaves echo checks such as certificate chunks out.
                    if (tx != matchResponse)
                    {
                        failMsg += "-----------------------\n\nMatch: " + match + "\n\nStripped Rx: " + rxStripped + "\n\n----------------------";
                    }

                    MyMessageBox.Show(failMsg);
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void SendCR()
        {
            string rx = WriteASCIIAndGetResponse("\r", interCharDelay, postWriteDelay, postReadDelay);
        }

        private string WriteASCIIAndGetResponse(string ascii, int interCharDelay, int postWriteDelay, int postReadDelay)
        {
            Console.WriteLine("\n----------------------\n\nTx: " + ascii);

            // Clears the buffers so leftover bytes from an earlier exchange are not read as this
            // reply.
            RTUfunctions.ClearSerialPortBuffers();

            byte[] buff = ASCIIEncoding.ASCII.GetBytes(ascii);
            if (interCharDelay > 0)
                RTUfunctions.WriteRawASCIIWithInterCharDelay(ascii, interCharDelay);
            else
                RTUfunctions.sp.BaseStream.Write(ASCIIEncoding.ASCII.GetBytes(ascii), 0, ascii.Length);
            Thread.Sleep(postWriteDelay);
            string retVal = "";
            // Reads one byte at a time until the stream times out or ends. Each call therefore
            // lasts at least one read timeout. Exceptions other than TimeoutException go to the
            // caller.
            while (true)
            {
                int b = -1;
                try
                {
                    b = RTUfunctions.sp.BaseStream.ReadByte();
                }
                catch (TimeoutException)
                {
                    break;
                }

                if (b == -1)
                {
                    break;
                }

                retVal += ASCIIEncoding.ASCII.GetString(new byte[] { (byte)b });
            }

            Console.WriteLine("Rx: " + retVal);

            // Text from the first NUL onward is dropped before the reply is returned.
            int ind_null = retVal.IndexOf('\0');
            if (ind_null > -1)
            {
                retVal = retVal.Substring(0, ind_null);
            }

            Thread.Sleep(postReadDelay);

            return retVal;
        }
    }
}
