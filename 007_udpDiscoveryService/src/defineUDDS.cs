using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;


namespace udpDiscoveryService
{
    public class defineUDDS
    {
       

        /// <summary>
        /// Stores the details of devices discovered in a scan.
        /// Used in the DeviceFound event args and DiscoverDevices method return
        /// </summary>
        public class deviceDetails:EventArgs
        {            
            private string ip;
            private string mac;
            private string rssi;            
            private int ch;
            private string info;            
            private byte deviceType;

            /// <summary>
            /// <c>IP Address</c> of the Discovered Device in the form of a string
            /// <example>"192.168.1.100"</example>
            /// </summary>
            public string IP { get { return ip; } }
            
            /// <summary>
            /// <c>MAC Address</c> of the Discovered Device in the form of a string
            /// <example>"1C:39:47:50:06:BE"</example>
            /// </summary>
            public string MAC { get { return mac; } }

            /// <summary>
            /// <c>RSSI</c> value of the WiFi link to the Discovered Device in the form of a string
            /// <example>"-56dBm"</example>
            /// </summary>
            public string RSSI { get { return rssi; } }

            /// <summary>
            /// The <c>WiFi Channel</c> being used by the Discovered Device
            /// <example>6</example>
            /// </summary>
            public int CH { get { return ch; } }

            /// <summary>
            /// The <c>Information</c> reported by the Discovered Device
            /// <example>"ZGM2301-G001 0.0.2"</example>
            /// </summary>
            public string INFO { get { return info; } }

            /// <summary>
            /// The <c>Device Type Code</c> indicates what type of device has been found
            /// </summary>
            public byte DEVICE_TYPE { get { return deviceType; } }

            public deviceDetails(byte deviceType, string ip, string mac,int rssi,int ch,string info)
            {                
                this.ip = ip;
                this.deviceType = deviceType;
                this.mac = mac;
                // RSSI is kept as text with the unit appended, so -56 is stored as "-56dBm".
                this.rssi = rssi.ToString() + "dBm";
                this.ch = ch;
                this.info = info;                
            }

            public override string ToString()
            {
                return "IP: " + ip + ", " + "MAC: " + mac + ", " + "CH: " + ch
                    + ", " + "RSSI: " + rssi + ", " + "INFO: \"" + info + "\"";
            }
        }

        #region Events
        private EventHandler<deviceDetails> Internal_DeviceFound;
        /// <summary>
        /// Raised when a Device is found during a scan
        /// <example>
        /// <code>   
        /// defineUDDS myUDDSScanner = new defineUDDS();
        /// myUDDSScanner.DeviceFound+=new EventHandler&lt;deviceDetails&gt;(Handler);
        /// 
        /// //Handler to be called when a new device is found
        /// void Handler(object sender, deviceDetails args)
        /// {
        ///     Console.WriteLine("You found " + args.ToString());
        /// }
        /// </code>            
        /// </example>
        /// </summary>
        public event EventHandler<deviceDetails> DeviceFound
        {
            add
            {
                // Lock-free subscribe. Combine builds a new delegate, and CompareExchange installs
                // it only if no other thread changed the field in the meantime. Otherwise the loop
                // retries with the newer value.
                EventHandler<deviceDetails> handler = Internal_DeviceFound;
                EventHandler<deviceDetails> assumed;
                do
                {
                    assumed = handler;
                    EventHandler<deviceDetails> combined = (EventHandler<deviceDetails>)System.Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<deviceDetails>>(ref Internal_DeviceFound, combined, assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                // Same retry loop as add, using Remove. Removing a handler that was never added
                // leaves the list unchanged.
                EventHandler<deviceDetails> handler = Internal_DeviceFound;
                EventHandler<deviceDetails> assumed;
                do
                {
                    assumed = handler;
                    EventHandler<deviceDetails> removed = (EventHandler<deviceDetails>)System.Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler<deviceDetails>>(ref Internal_DeviceFound, removed, assumed);
                }
                while (handler != assumed);
            }
        }

        private EventHandler Internal_ScanFinished;
        /// <summary>
        /// Raised when a scan completes
        /// <example>
        /// <code>   
        /// defineUDDS myUDDSScanner = new defineUDDS();
        /// myUDDSScanner.ScanFinished+=new EventHandler(Handler);
        /// 
        /// //Handler to be called when a scan is finished
        /// void Handler(object sender, EventArgs args)
        /// {            
        ///     Console.WriteLine("Sacn Finished!");
        /// }
        /// </code>            
        /// </example>
        /// </summary>
        public event EventHandler ScanFinished
        {
            add
            {
                EventHandler handler = Internal_ScanFinished;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    EventHandler combined = (EventHandler)System.Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref Internal_ScanFinished, combined, assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                EventHandler handler = Internal_ScanFinished;
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    EventHandler removed = (EventHandler)System.Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref Internal_ScanFinished, removed, assumed);
                }
                while (handler != assumed);
            }
        }
        #endregion

        //All UDDS discovery reports received during a session are stored in a list
        private List<deviceDetails> results = new List<deviceDetails>();
        private bool busy = false;
        /// <summary>
        /// Returns true if a UDDS Discovery scan is already in progress
        /// </summary>
        public bool Busy { get { return busy; } }
        
        //Locks access to important vars for thread safety
        private Object lockobj = new Object();

        //Waited on during the DiscoverDevices method to wait for the scan to end
        private ManualResetEvent scanFinishedMRE = new ManualResetEvent(true);
        
        //times out to end the scan
        private System.Timers.Timer timeout = new System.Timers.Timer();     

        //Variables to keep track of the current scan
        private DiscoveryArgs currentDiscovery = null;

        /// <summary>
        /// Create a new instance of the UDDS Discovray Client
        /// <example>
        /// <code>   
        /// defineUDDS discoveryClient = new defineUDDS();
        /// discoveryClient.DeviceFound+=new EventHandler&lt;deviceDetails&gt;(devFoundHandler);
        /// discoveryClient.BeginDiscovery("192.168.0.100", 30200,5);
        /// 
        /// void devFoundHandler(object sender, deviceDetails args)
        /// {            
        ///     Console.WriteLine("New Device Found: " + args.IP + " | " + args.MAC);
        /// }
        /// </code>            
        /// </example>
        /// </summary>
        public defineUDDS()
        {
            // AutoReset is false, so the timer fires at most once per Start, which means once per
            // scan.
            timeout.AutoReset = false;
            timeout.Elapsed+=new ElapsedEventHandler(timeout_Elapsed);    
        }

        /// <summary>
        /// UDDS Discovery will blocked until all devices respond to the discovery request
        /// </summary>
        public deviceDetails[] DiscoverDevices(string hostname, int port, int replyDelayMultiplier = 2)
        {
            if (busy) throw new ApplicationException("Unable to start discovery. Still busy with last operation"); 

            BeginDiscovery(hostname, port, replyDelayMultiplier);

            //block until scan is done
            if (!scanFinishedMRE.WaitOne(currentDiscovery.Timeout+1000))
            {
                throw new ApplicationException("Timeout while waiting for device discovery to complete.");
            }

            // ToArray copies the list, so clearing results on the next scan does not alter the
            // array returned here.
            return results.ToArray();            
        }


        /// <summary>
        /// UDDS Discovery will return immediately and raise the DeviceFound
        /// and ScanFinished events as the discovery proceeds
        /// </summary>
        public void BeginDiscovery(string hostname, int port, int replyDelayMultiplier = 2)
        {
            if (busy) throw new ApplicationException("Unable to start discovery. Still busy with last operation");   
            //create new results
            busy = true;
            // Results are cleared at the start of a scan, so they hold only this session's devices
            // until the next scan begins.
            results.Clear();
            //Send the Request
           try
           {
               currentDiscovery = SendRequest(hostname,port,replyDelayMultiplier);
           }
           catch
           {
               busy = false;
               throw;
           }
           // The event starts signalled, so a wait made before any scan returns at once. It is
           // reset here and set again by EndDiscovery.
           scanFinishedMRE.Reset();        
        }        

        private DiscoveryArgs SendRequest(string ipString, int port, int replyDelay)
        {
            //need local vars
            DiscoveryArgs args = new DiscoveryArgs();
            args.rx = new UdpClient();
            // This endpoint is replaced after Connect. It serves as the ref target that EndReceive
            // fills with each sender's address.
            args.e = new IPEndPoint(IPAddress.Any, port);
            args.tx = new UdpClient();
            args.txCount = 3;
            UdpClient rx = args.rx;
            
            //Connect to the wifi module
            args.tx.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            args.tx.Connect(ipString, port);
            // Binding rx to the local endpoint that tx got from Connect puts the listener on the
            // same port the request left from, so unicast replies sent back to that source port
            // reach rx. ExclusiveAddressUse is set to false so rx may share a port that tx already
            // holds.
            args.e = (IPEndPoint)args.tx.Client.LocalEndPoint;
            IPEndPoint rxEP = args.e;
            rx.ExclusiveAddressUse = false;
            rx.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            rx.Client.Bind(args.e);            

            
            // Clamped to 2..64 so the value fits the single byte it is sent in and the timeout
            // stays bounded.
            if (replyDelay > 64)
            {
                replyDelay = 64;
            }
            if (replyDelay < 2)
                replyDelay = 2;

            args.replyDelay = replyDelay;

            //Calculate timeout
            args.Timeout = replyDelay * 254 + 1500;
            
            args.startTime = DateTime.Now;
            //SendFrame
            SendUDDSFrame(args);

            //Wait for responses            
            args.rx.Client.ReceiveTimeout = args.Timeout;
            args.rxResult = rx.BeginReceive(ReceiveCallback, args);
            timeout.Interval = args.Timeout;
            timeout.Start();

            return args;
        }

        private void SendUDDSFrame(DiscoveryArgs args)
        {
            List<byte> tosend = new List<byte>();

            tosend.AddRange(ASCIIEncoding.ASCII.GetBytes("UDDS"));
            tosend.Add(1); //type 1 = device discovery unicast (or broadcast if no IP set in destination)
            tosend.Add(0); //reserved
            tosend.Add((byte)args.replyDelay); //reply Delay            
           
            // The frame is 7 bytes: "UDDS", type 1, a reserved 0 and the reply delay.
            args.tx.BeginSend(tosend.ToArray(),tosend.Count,SendCallback,args);
        }

        private void SendCallback(IAsyncResult ar)
        {
            DiscoveryArgs args = ar.AsyncState as DiscoveryArgs;
            args.tx.EndSend(ar);
            // The first frame is sent by SendRequest, and each completion sends again while
            // txCount is above zero. Starting from 3, that gives 4 frames in all, about 100 ms
            // apart. tx is closed only after the last one completes.
            if (args.txCount > 0)
            {
                Thread.Sleep(100);
                SendUDDSFrame(args);
                // Decremented after the next send is queued, so the counter reads 3, 2, 1 at the
                // three resends and 0 at the final completion.
                args.txCount--;                
            }            
            else
            {
                args.tx.Close();
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            DiscoveryArgs args = ar.AsyncState as DiscoveryArgs;            
            
            byte[] reply;
            string ip;
           
            lock (lockobj)
            {
                // Close sets Client to null, so a receive that completes after EndDiscovery has
                // closed rx is dropped here. The same lock is held by timeout_Elapsed, so the two
                // ending paths never run at once.
                if (args.rx.Client != null)
                {
                    reply = args.rx.EndReceive(ar, ref args.e);

                    ip = args.e.Address.ToString();


                    //this is a thread hazard for timeout in some cases
                    if (args.rx.Available == 0 && DateTime.Now.Subtract(args.startTime).TotalMilliseconds >= args.Timeout)
                    {
                        //we are done. Process these last results and end
                        timeout.Stop();
                        ParseReply(ip, reply);
                        EndDiscovery();
                    }
                    else
                    {
                        //just continue to receive
                        args.rxResult = args.rx.BeginReceive(ReceiveCallback, args);
                        ParseReply(ip, reply);
                    }


                }
            }
        }
             

        private void ParseReply(string ip, byte[] reply)
        {
            //ignore malformed replies
            if (reply.Length < 14)
                return;


            // Only replies with the "UDDS" tag and type 129 are accepted. Anything else is ignored
            // silently.
            if (ASCIIEncoding.ASCII.GetString(reply, 0, 4).Equals("UDDS") && (reply[4] == 129))
            {
                byte deviceType = reply[5];
                // The RSSI byte is signed, so 0xC8 becomes -56 rather than 200.
                int rssi = (sbyte)reply[12];
                int ch = reply[13];
                string rmac = "";
                rmac += reply[6].ToString("X2") + ":";
                rmac += reply[7].ToString("X2") + ":";
                rmac += reply[8].ToString("X2") + ":";
                rmac += reply[9].ToString("X2") + ":";
                rmac += reply[10].ToString("X2") + ":";
                rmac += reply[11].ToString("X2");

                string info = "";
                // Info text starts at offset 32, and bytes 14 to 31 are not read. A reply of
                // exactly 32 bytes gives an empty string. Replies of 14 to 31 bytes also keep info
                // empty.
                if (reply.Length > 31)
                {
                    info = ASCIIEncoding.ASCII.GetString(reply, 32, reply.Length - 32);
                }
                // The request goes out four times, so one device can answer several times. Only
                // the first reply per MAC is kept and reported. Later replies with a different IP
                // or RSSI are discarded.
                if (results.Find(dev => dev.MAC == rmac) == null)
                {
                    deviceDetails newDev = new deviceDetails(deviceType, ip, rmac, rssi, ch, info);
                    results.Add(newDev);
                    if (Internal_DeviceFound!=null)
                    {
                        // The handler runs on the receive callback thread while lockobj is held,
                        // so it must not wait on this instance's scan ending.
                        Internal_DeviceFound(this,newDev);
                    }
                }
            }
            
        }

        private void timeout_Elapsed(Object sender, ElapsedEventArgs e)
        {
            lock (lockobj)
            {
                EndDiscovery();
            }
        }

        private void EndDiscovery()
        {
            // EndDiscovery can be reached from both the timer and the last receive. The busy check
            // ensures rx is closed and ScanFinished is raised only once.
            if (busy)
            {
                currentDiscovery.rx.Close();
                if (Internal_ScanFinished!=null)
                {
                    // ScanFinished is raised before busy is cleared, so a handler still sees Busy
                    // as true and cannot start a new scan from inside it.
                    Internal_ScanFinished(this,EventArgs.Empty);
                }
                busy = false;
                // Setting the event last releases DiscoverDevices only after results are complete.
                scanFinishedMRE.Set();
            }
            currentDiscovery = null;
        }



        private class DiscoveryArgs
        {
            public System.Net.Sockets.UdpClient rx;
            public System.Net.Sockets.UdpClient tx;
            public IPEndPoint e;
            public IAsyncResult rxResult;
            public DateTime startTime;            
            public int Timeout;
            public int txCount;
            public int replyDelay;
        }
    }
}
