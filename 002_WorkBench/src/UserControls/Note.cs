using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WorkBench.UserControls
{
    /// <summary>
    /// Note shown before an update: the viewer closes while the new version installs. It also
    /// looks up the installed XVI Data Viewer among the uninstall entries of the registry:
    /// XVIfound, and XVIguid the name of its entry (the installer's product code).
    /// </summary>
    public class Note : Form
    {
        public bool XVIfound = false;
        public string XVIguid = "";

        public Note()
        {
            Text = "Note";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 90);
            Label lbl = new Label();
            lbl.Text = "The Data Viewer will close while the new version is installed.\nAll data and settings will be retained.";
            lbl.SetBounds(12, 12, 296, 40);
            lbl.Parent = this;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(228, 56, 80, 26);
            btnOK.Parent = this;
            AcceptButton = btnOK;

            try
            {
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                {
                    if (uninstall != null)
                        foreach (string name in uninstall.GetSubKeyNames())
                            using (RegistryKey entry = uninstall.OpenSubKey(name))
                                if (entry != null && Convert.ToString(entry.GetValue("DisplayName")) == "XVI Data Viewer")
                                {
                                    XVIfound = true;
                                    XVIguid = name;
                                }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error reading the registry: " + ex.Message);
            }
        }
    }
}
