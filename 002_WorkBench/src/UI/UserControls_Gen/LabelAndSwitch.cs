/*
 * Shows a label beside an image switch that holds one boolean. Clicking the label or the switch
 * flips switchState, swaps the image and then raises SwitchToggled. SetSwitchState changes the
 * state without raising the event, so the constructor and outside callers can set it silently.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Define.Utilities;

namespace WorkBench.UI.UserControls_Gen
{
    public partial class LabelAndSwitch : UserControl
    {
        public event EventHandler SwitchToggled;
        public bool switchState = false;

        // Initialization //
        public LabelAndSwitch(string stLabel, bool initialState)
        {
            InitializeComponent();

            label1.Text = stLabel;

            SetSwitchState(initialState);
        }

        // Methods //
        private void ToggleSwitch()
        {
            SetSwitchState(!switchState);
        }
        public void SetSwitchState(bool state)
        {
            switchState = state;

            // With state true the path becomes Statix.filePath_Gen + "switch_On.png".
            string switchString = Statix.filePath_Gen + "switch_";
            switchString += (state) ? "On" : "Off";
            switchString += ".png";

            UIHelper.AssignBGImageIfDifferent(pnlSwitch, switchString, true);
        }
        public void SetSwitchXPos(int xPos)
        {
            pnlSwitch.Location = new Point(xPos, pnlSwitch.Location.Y);
            // Width follows the switch's right edge. For example, xPos 100 with a 50-pixel switch
            // gives a width of 152.
            this.Size = new Size(pnlSwitch.Location.X + pnlSwitch.Width + 2, this.Height);//2 for underline
        }

        // Events //
        private void label1_Click(object sender, EventArgs e)
        {
            Clicked();
        }
        private void pnlSwitch_Click(object sender, EventArgs e)
        {
            Clicked();
        }

        /// <summary>
        /// The switch is toggled before the event is raised, so handlers read the new switchState.
        /// </summary>
        private void Clicked()
        {
            ToggleSwitch();

            if(SwitchToggled != null)
                SwitchToggled(this,EventArgs.Empty);
        }


    }//eoc
}//eon
