using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.Modem
{
    /// <summary>
    /// Modem alarm events page (old generation): the four SMS alarm texts the modem sends.
    /// Sits in a ConfiguratorNewUC's content panel like the other modem pages.
    /// </summary>
    public class Modem_EventsUC : UserControl
    {
        private readonly TextBox[] txtAlarmTexts = new TextBox[4];

        public Modem_EventsUC()
        {
            Size = new System.Drawing.Size(600, 160);
            for (int i = 0; i < txtAlarmTexts.Length; i++)
            {
                Controls.Add(new Label { Text = "Alarm text " + (i + 1), Location = new System.Drawing.Point(10, 12 + i * 34), AutoSize = true });
                txtAlarmTexts[i] = new TextBox { Location = new System.Drawing.Point(120, 10 + i * 34), Width = 440 };
                Controls.Add(txtAlarmTexts[i]);
            }
        }

        /// <summary>Fills the texts from the host's staged configuration.</summary>
        public void LoadUI()
        {
            ConfiguratorNewUC parent = (ConfiguratorNewUC)Parent.Parent;
            DataClasses.ConfigDataGen gen = parent.gConfigData_Alt.configDataGen;
            string[] texts = { gen.smsAlarmText1, gen.smsAlarmText2, gen.smsAlarmText3, gen.smsAlarmText4 };
            for (int i = 0; i < texts.Length; i++)
                txtAlarmTexts[i].Text = texts[i];
        }
    }
}
