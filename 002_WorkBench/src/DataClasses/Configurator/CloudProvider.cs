namespace WorkBench.DataClasses.Configurator
{
    /// <summary>
    /// Used in config device class - encapsulation of settings for each known CP
    /// </summary>
    public class CloudProvider
    {
        public CustomMacro customMacro = CustomMacro.NONE;
        public string baseCloudSymbol = "";

        /// <summary>
        /// These default labels apply only to instances built by field initialisers. The
        /// constructor overwrites all of them.
        /// </summary>
        public string deviceIdText = "Device Id";
        public string appTokenText = "App Token";
        public string appIdText = "App Id";

        /// <summary>
        /// An empty label hides its field. Pass "" for appTokenText or appIdText to hide the App
        /// Token or App Id input for a provider.
        /// </summary>
        public bool showAppToken { get { return appTokenText == "" ? false : true; } }
        public bool showAppId { get { return appIdText == "" ? false : true; } }

        /// <summary>
        /// The certificate and key inputs are hidden unless the provider turns them on.
        /// </summary>
        public bool showCaRootCert = false;
        public bool showDeviceCert = false;
        public bool showPrivateKey = false;

        /// <summary>
        /// Constructor for the model - all params required for each CP in the model
        /// </summary>
        /// <param name="customMacro">Limitation of model - must match the CustomMacro enum</param>
        /// <param name="baseCloudSymbol">Limitation of model - must match the BCCLoud enum</param>
        /// <param name="deviceIdText"></param>
        /// <param name="appTokenText"></param>
        /// <param name="appIdText"></param>
        /// <param name="showCaRootCert"></param>
        /// <param name="showDeviceCert"></param>
        /// <param name="showPrivateKey"></param>
        public CloudProvider(CustomMacro customMacro, string baseCloudSymbol, string deviceIdText, string appTokenText, string appIdText, bool showCaRootCert = false, bool showDeviceCert = false, bool showPrivateKey = false)
        {
            // customMacro and baseCloudSymbol are stored unchecked, so mismatched values surface
            // only where they are used.
            this.customMacro = customMacro;
            this.baseCloudSymbol = baseCloudSymbol;
            this.deviceIdText = deviceIdText;
            this.appTokenText = appTokenText;
            this.appIdText = appIdText;
            this.showCaRootCert = showCaRootCert;
            this.showDeviceCert = showDeviceCert;
            this.showPrivateKey = showPrivateKey;
        }
    }
}
