namespace WorkBench.DataClasses
{
    /*************************************************************************/
    // Holds basic read-only data for predefined service providers for cellular modems
    /************************************************************************/
    public class ModemServiceProvider
    {
        public string title;        // Name of service provider
        public string apn;          // Access Point Number
        public string domain;       // Domain for routing
        public string smtpServer;   // Gateway server domain name
        /// <summary>
        /// The port is kept as text, so no numeric range check happens here.
        /// </summary>
        public string smtpPort;     // Used for SMPTS, TCP/TLS or SSE
        public string maintAPN;     // Access Point Number for Maintenance Mode using static IP
 

        /// <summary>
        /// No argument is checked; null or empty strings are stored exactly as given.
        /// </summary>
        public ModemServiceProvider(string title, string apn, string domain, string smtpServer, string smtpPort, string maintAPN)
        {
            this.title = title;
            this.apn = apn;
            this.domain = domain;
            this.smtpServer = smtpServer;
            this.smtpPort = smtpPort;
            this.maintAPN = maintAPN;
        }

    }
}
