/*
 * Runs its network work on the UI thread from OnShown, so ShowDialog blocks the caller until the
 * job ends and returns the outcome as its result. The job depends on setupUri: the parameterless
 * constructor leaves it null, which means check, and the five-argument one sets it, which means
 * download.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WorkBench.UserControls
{
    /// <summary>
    /// The viewer's update check (its menu item is not shown). UpdatesCheck() reads the listing of
    /// the update folder and takes the highest XVIsetup_version.msi in it as gLatestVersion;
    /// UpdatesCheck(updater, setup, ...) downloads the updater and that setup into tempPath. Each
    /// closes itself once shown: Yes on success, Abort on a time-out, Retry on another error
    /// (errMessage says what failed).
    /// </summary>
    public class UpdatesCheck : Form
    {
        const string updatesFolder = "https://updates.fabrikam.example/config-data/zen16/updates/";
        public string gLatestVersion = "";
        /// <summary>
        /// Taken from the running application's product version when the form is built, and nothing
        /// here changes it.
        /// </summary>
        public string gCurrentVersion = Application.ProductVersion;
        public string errMessage = "";
        private Uri updaterUri, setupUri;
        private string tempPath;

        public UpdatesCheck()
        {
            Text = "Checking for updates";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 40);
            Label lbl = new Label();
            lbl.Text = "Please wait...";
            lbl.SetBounds(12, 12, 276, 20);
            lbl.Parent = this;
        }

        /// <summary>
        /// Chains to this() for the window and label. Presetting gLatestVersion leaves it naming
        /// the downloaded version afterwards.
        /// </summary>
        public UpdatesCheck(Uri updaterUri, Uri setupUri, string version, string workPath, string tempPath) : this()
        {
            Text = "Downloading version " + version;
            this.updaterUri = updaterUri;
            this.setupUri = setupUri;
            this.tempPath = tempPath;
            gLatestVersion = version;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the title and label paint before the blocking WebClient calls hold up the
            // message loop.
            Application.DoEvents();
            try
            {
                using (WebClient wc = new WebClient())
                {
                    if (setupUri == null)
                    {
                        // Versions compare numerically, so 1.10 beats 1.9 where a string
                        // comparison would not. A matched name that Version can't parse throws and
                        // ends in Retry.
                        foreach (Match m in Regex.Matches(wc.DownloadString(updatesFolder), @"XVIsetup_([0-9.]+)\.msi"))
                            if (gLatestVersion == "" || new Version(m.Groups[1].Value) > new Version(gLatestVersion))
                                gLatestVersion = m.Groups[1].Value;
                        // A listing with no matching file name becomes an error without Timeout
                        // status, so it ends in Retry.
                        if (gLatestVersion == "")
                            throw new WebException("No version found at " + updatesFolder);
                    }
                    else
                    {
                        wc.DownloadFile(updaterUri, Path.Combine(tempPath, "XVI Update Utility.exe"));
                        // The setup is saved under the file name taken from its URI's path.
                        wc.DownloadFile(setupUri, Path.Combine(tempPath, Path.GetFileName(setupUri.LocalPath)));
                    }
                }
                DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                errMessage = "Unable to check for updates: " + ex.Message;
                // Only a WebException with Timeout status gives Abort; parse, file and other
                // network errors give Retry.
                DialogResult = (ex is WebException && ((WebException)ex).Status == WebExceptionStatus.Timeout) ? DialogResult.Abort : DialogResult.Retry;
            }
            Close();
        }
    }
}
