/*
 * Hosts the Scaling form as a borderless child inside this control so one input's scaling can be
 * edited in place. LoadUI builds a fresh form and hooks every nested edit control to the static
 * ValueChanged and ControlsClicked events. When the form closes with OK, its results are copied
 * into this control's public fields and DoneClicked is raised. Any other result hides the
 * container and raises CancelClicked. GetScaleOffset reads the scale and offset kept from the last
 * OK close.
 */
using System;
using System.Windows.Forms;
using WorkBench.DataClasses;

namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// The input page's in-place scaling and offset editor: shows the Scaling dialog's panels for
    /// one input inside the page (the dialog as a child form), raises ValueChanged and
    /// ControlsClicked as the user edits, and DoneClicked with the results in its fields when the
    /// user applies.
    /// </summary>
    public class ScalingOffsetUC : UserControl
    {
        /// <summary>
        /// These events are static, so a handler subscribed once hears every instance; sender is
        /// the instance that raised it.
        /// </summary>
        public static event EventHandler ValueChanged;
        public static event EventHandler ControlsClicked;
        public static event EventHandler DoneClicked;
        public static event EventHandler CancelClicked;

        public ScaleOffsetType gScaleOffsetType = ScaleOffsetType.NULL;
        public int g_zeroPt1_In;
        public int g_zeroPt1_Out;
        public int g_spanPt2_In;
        public int g_spanPt2_Out;
        public float kFactorRPM;
        public ushort flowRate_outputUnits;
        /// <summary>
        /// Scale starts at 1 and offset at 0, so GetScaleOffset returns a neutral pair until a form
        /// closes with OK.
        /// </summary>
        private float g_scaling = 1;
        private int g_offset;

        private Scaling scaling;

        /// <summary>Shows the editor for imData's scaling; false if it cannot be built.</summary>
        public bool LoadUI(MeterType meterType, IMdataClass imData)
        {
            try
            {
                // Each call replaces the hosted form, and the previous one is released before the
                // control list is emptied.
                if (scaling != null && !scaling.IsDisposed)
                    scaling.Dispose();
                Controls.Clear();
                // A form must have TopLevel set to false before it can be added to another
                // control's Controls collection.
                scaling = new Scaling(imData, 0, 0) { TopLevel = false, FormBorderStyle = FormBorderStyle.None };
                scaling.FormClosed += Scaling_FormClosed;
                WireEdits(scaling);
                Controls.Add(scaling);
                Size = scaling.Size;
                scaling.Show();
                return true;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine("ScalingOffsetUC.LoadUI: " + exc);
                return false;
            }
        }

        /// <summary>The editor for a new-generation input (the Inputs page): the same fields, taken from imData.</summary>
        public bool LoadUI(IMDataClass imData)
        {
            // Only the listed fields are copied, the rest of the new object keeps its defaults,
            // and the meter type is fixed to ZEN16.
            return LoadUI(MeterType.ZEN16, new IMdataClass
            {
                chNum = imData.channelAsInt,
                sensorType = imData.sensorType,
                sensorRange = imData.sensorRange,
                scaleOffsetType = imData.scaleOffsetType,
                decimalPlaces = imData.decimalPlaces,
                scalar = imData.scalar,
                offset = imData.offset,
                zeroPt1_In = imData.zeroPt1_In,
                zeroPt1_Out = imData.zeroPt1_Out,
                spanPt2_In = imData.spanPt2_In,
                spanPt2_Out = imData.spanPt2_Out,
                flowCountRate_Kfactor_RPM = imData.flowCountRate_Kfactor_RPM,
                flowRate_outputUnits = imData.flowRate_outputUnits,
            });
        }

        public void GetScaleOffset(ref float scalar, ref int offset)
        {
            scalar = g_scaling;
            offset = g_offset;
        }

        private void WireEdits(Control parent)
        {
            // Recursion reaches controls nested in panels or groups at any depth. Every control
            // raises ControlsClicked, but only the three edit types raise ValueChanged.
            foreach (Control c in parent.Controls)
            {
                if (c is NumericUpDown num) num.ValueChanged += RaiseValueChanged;
                else if (c is TextBox txt) txt.TextChanged += RaiseValueChanged;
                else if (c is ComboBox cmb) cmb.SelectedIndexChanged += RaiseValueChanged;
                c.Click += (s, e) => ControlsClicked?.Invoke(this, EventArgs.Empty);
                WireEdits(c);
            }
        }

        private void RaiseValueChanged(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Apply closes the dialog with OK: its results become this editor's.</summary>
        private void Scaling_FormClosed(object sender, FormClosedEventArgs e)
        {
            Scaling closed = (Scaling)sender;
            if (closed.DialogResult != DialogResult.OK)
            {
                // Any result other than OK leaves the stored fields unchanged, and the hosting
                // container is hidden if there is one.
                Parent?.Hide();
                CancelClicked?.Invoke(this, EventArgs.Empty);
                return;
            }
            // All fields are copied before DoneClicked fires, so its handlers read the new values
            // from this editor.
            gScaleOffsetType = closed.gScaleOffsetType;
            g_scaling = closed.g_scaling;
            g_offset = closed.g_offset;
            g_zeroPt1_In = closed.g_zeroPt1_In;
            g_zeroPt1_Out = closed.g_zeroPt1_Out;
            g_spanPt2_In = closed.g_spanPt2_In;
            g_spanPt2_Out = closed.g_spanPt2_Out;
            kFactorRPM = closed.kFactorRPM;
            flowRate_outputUnits = closed.flowRate_outputUnits;
            DoneClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
