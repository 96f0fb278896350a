/*
 * Moves device configurations to and from .dcf files chosen in file dialogs, with XMLWrite doing
 * the serialisation. ImportConfig reads a Device into a ref target. ImportConfigAndAssignAsAltered
 * uses it to replace Statix.deviceAlt, keeps the serial and mesh ID of Statix.device, and marks
 * every property for writing. ExportConfig writes Statix.device and reports the outcome in a
 * message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WorkBench.DataClasses;
using WorkBench.Helpers;

namespace WorkBench.DataClasses.Configurator
{
    public class ImportExport
    {
        public ImportExport()
        {
        }


        /// <summary>
        /// Returns false without changing Statix.deviceAlt when the dialog is cancelled or the read
        /// throws, because ImportConfig only assigns its target after a successful read.
        /// </summary>
        public bool ImportConfigAndAssignAsAltered()
        {
            if (!ImportConfig(ref Statix.deviceAlt))
                return false;

            // Serial and mesh ID come from the connected device, not the file, so a configuration
            // exported from another unit takes this unit's identity.
            Statix.deviceAlt.serial = Statix.device.serial;
            Statix.deviceAlt.meshID = Statix.device.meshID;

            // Rebuilds the property set from the imported fields, then flags all of it for writing
            // to the device.
            Statix.deviceAlt.PopulateAllDeviceProperties();
            Statix.deviceAlt.SetAllWriteFlags();

            return true;
        }


        /// <summary>
        /// Any exception, including a file whose contents do not cast to Device, shows an error box
        /// and returns false with configData untouched.
        /// </summary>
        public bool ImportConfig(ref Device configData)
        {
            try
            {
                OpenFileDialog fBrowse = new OpenFileDialog();
                fBrowse.Filter = "DCF Files | *.dcf";
                fBrowse.Title = "Browse configuration files";

                if (fBrowse.ShowDialog() != DialogResult.OK)
                    return false;

                object result = null;
                XMLWrite.ReadDataClass<Device>(fBrowse.FileName, ref result);
                configData = (Device)result;
                return true;
            }
            catch (Exception)
            {
                MyMessageBox.Show("Error importing configuration file.\n\nEnsure the software version used to export matches the software version used to import", MyMessageBox.Icons.CROSS);
                return false;
            }
        }

        /// <summary>
        /// Cancelling the dialog returns silently with no message. Otherwise success is
        /// WriteDataClass's bool result, and an exception counts as a failure.
        /// </summary>
        public void ExportConfig()
        {
            bool success = false;

            try
            {
                SaveFileDialog f2 = new SaveFileDialog();
                f2.Filter = "DCF Files | *.dcf";
                f2.Title = "Export to File";

                if (f2.ShowDialog() != DialogResult.OK) { return; }

                success = (XMLWrite.WriteDataClass<Device>(Statix.device, f2.FileName)) ? true : false;
            }
            catch (Exception)
            {
                success = false;
            }
            
            

            if (success)            
                MyMessageBox.Show("Configuration successfully exported", MyMessageBox.Icons.TICK);            
            else            
                MyMessageBox.Show("Error exporting configuration", MyMessageBox.Icons.CROSS);            
        }
    }
}
