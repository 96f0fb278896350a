// Example: shows Define.ProductPicker in a form and prints the StampProductInfo and modules picked.
// usage: ProductPickerExample.exe [--auto]   (--auto presses Select on the preset choice, for a run without a user)
using System;
using System.Linq;
using System.Windows.Forms;
using Define.ProductInfo;
using Define.ProductPicker;

/// <summary>
/// Main hosts the picker in a self-sizing form preset to one model, power supply and port; the
/// picker's Closed event prints its choice, then closes the form, which ends Application.Run.
/// </summary>
static class ProductPickerExample
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the thread that runs Application.Run.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        var preset = new StampProductInfo(DeviceType.ZEN_LOG, PowerSupplyType.HV, PortType.XPORT_MBTCP);
        var picker = new ProductPicker(preset, OEM_Comp.DEFINE, true);
        var form = new Form { Text = "Product Picker", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        form.Controls.Add(picker);
        picker.Closed += (s, e) =>
        {
            StampProductInfo p = picker.stampProductInfo;
            Console.WriteLine("model " + p.deviceType + ", generation " + p.deviceGeneration + ", power " + p.powerSupply
                + ", ports " + string.Join(", ", p.listPortTypes));
            // The stamp code uses only the first entry of listPortTypes.
            Console.WriteLine("stamp " + new ProductInfo(SoftwareType.WORKBENCH).GetFullStampableProductCode_Zens(
                p.deviceType, p.powerSupply, p.listPortTypes[0], p.deviceGeneration));
            Console.WriteLine(picker.modules.Length + " module(s): "
                + string.Join(", ", picker.modules.Select(m => m.channelNumber + " " + m.moduleType)));
            form.Close();
        };
        // With --auto, the first Button among the picker's direct controls is clicked once the
        // form shows, so Closed fires with no user.
        if (args.Contains("--auto"))
            form.Shown += (s, e) => picker.Controls.OfType<Button>().First().PerformClick();
        Application.Run(form);
    }
}
