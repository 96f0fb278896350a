/*
 * Converts between two values a user types, the inputs that should give 4 mA and 20 mA output, and
 * a channel's stored scalar and integer offset, working in units of 4000 to 20000 for 4 to 20 mA.
 * LoadChannel first saves pending edits, then finds the channel's input-module data on
 * Statix.device, reads it from the module if not yet read, and uses the Statix.deviceAlt copy when
 * one exists. SaveUIToDataClass writes only into the Statix.deviceAlt entry, creating it from the
 * main entry if absent. Key presses and value changes in either box go to the base class's
 * ValueChanged.
 */
using System;
using System.Windows.Forms;

using WorkBench.DataLogReader;
using WorkBench.DataClasses;



namespace WorkBench.UserControls.Configurator
{
    /// <summary>
    /// Holds a DataLogTypeInfo together with a group flag and the Panel it belongs to.
    /// </summary>
    class DataLogInfoWithGroupFlagAndPnlRef
    {
        public bool isGroup;
        public DataLogTypeInfo dataLogTypeInfo;
        public Panel pnl;

        public DataLogInfoWithGroupFlagAndPnlRef(DataLogTypeInfo dataLogTypeInfo, bool isGroup, Panel pnl)
        {
            this.dataLogTypeInfo = dataLogTypeInfo;
            this.isGroup = isGroup;
            this.pnl = pnl;
        }

    }


    public partial class OutputUC : BaseChannelClassUC, IBaseChannelClass
    {
        public bool fieldDPHaveBeenRead = false;
        /// <summary>
        /// Decimal places per channel, indexed by the selected channel number minus one.
        /// </summary>
        int[] fieldDP = new int[16];

        public OutputUC()
        {
            InitializeComponent();
        }

        public bool ReloadChannel()
        {
            return LoadChannel(selChannel);
        }

        public bool LoadChannel(string channel)
        {
            isLoading = true;

            MainUC mainUC        = (MainUC)Parent.Parent;
            Device curDevice     = Statix.device;
            Device altDevice     = Statix.deviceAlt;

            // Pending edits belong to the previous selChannel, so they are saved before selChannel
            // is replaced.
            if (currentUIaltered)
                SaveUIToDataClass();

            selChannel = channel;

            int index = curDevice.GetIMdataIndexUsingChanNum(selChannel);
            if (index == -1)
                return false;

            IMDataClass imDataClass = curDevice.listIMdata[index];

            this.Cursor = Cursors.WaitCursor;

            if (!imDataClass.hasBeenRead)
                if (!imDataClass.ReadInputModule())
                    return false;

            // The alternate device's copy holds edited values, so it takes precedence over the
            // module data for display.
            int altIndex = altDevice.GetIMdataIndexUsingChanNum(selChannel);
            if (altIndex != -1)
                imDataClass = altDevice.listIMdata[altIndex];

            Load_InZeroInFull_FromScalarOffset( fieldDP[GetSelectedChannelAsInt() - 1], imDataClass.scalar, imDataClass.offset);
          


            CustomiseDepOnURL();

            this.Cursor = Cursors.Default;
            isLoading = false;
            return true;
        }

        public void SaveUIToDataClass()
        {
            MainUC mainUC = (MainUC)Parent.Parent;
            int altIndex = GetAltIndex_AddIfItDoesntExist(selChannel);
            IMDataClass imdataClassAlt = Statix.deviceAlt.listIMdata[altIndex];

            decimal outDec, offsetDec;
            outDec = 0; offsetDec = 0;
            try
            {
                GetScalingOffset(ref outDec, ref offsetDec);
            }
            catch (DivideByZeroException)
            {
                currentUIaltered = false;
                return;
            }

            imdataClassAlt.scalar = (float)outDec;
            imdataClassAlt.offset = (int)offsetDec;

            currentUIaltered = false;
        }

        private int GetAltIndex_AddIfItDoesntExist(string channel)
        {
            MainUC mainUC = (MainUC)Parent.Parent;

            int altIndex = Statix.deviceAlt.GetIMdataIndexUsingChanNum(channel);
            if (altIndex == -1)
            {
                IMDataClass imDataClass = Statix.device.listIMdata[Statix.device.GetIMdataIndexUsingChanNum(channel)];
                Statix.deviceAlt.listIMdata.Add(new IMDataClass(imDataClass, Statix.deviceAlt));
                // The new copy was appended, so it is the last element.
                altIndex = Statix.deviceAlt.listIMdata.Count - 1;
            }

            return altIndex;
        }

        public void GetScalingOffset(ref decimal scale, ref decimal offset)
        {
            // Scales each box to an integer by its decimal places, for example 12.5 with one place
            // becomes 125.
            int inZero = (int)(numInputZero.Value * (decimal)Math.Pow(10, (double)numInputZero.DecimalPlaces));
            int inFull = (int)(numInputFull.Value * (decimal)Math.Pow(10, (double)numInputFull.DecimalPlaces));

            int outZero = 4000;
            int outFull = 20000;

            scale = (decimal)(outFull - outZero) / (decimal)(inFull - inZero);

            // Example: inputs 0 and 100 give scale 16000/100 = 160 and offset ceil(20000 -
            // 100*160) = 4000.
            offset = Math.Ceiling( (decimal)outFull - (decimal)inFull * scale);
        }

        public void Load_InZeroInFull_FromScalarOffset(int dp, float scalar, int offset)
        {
            // Inverts GetScalingOffset: (20000 - offset)/scalar is the input at 20 mA, and
            // subtracting 16000/scalar gives the input at 4 mA; with scalar 160 and offset 4000
            // these are 100 and 0.
            decimal outDec = ((decimal)offset - 20000) * -1 / (decimal)scalar;
            decimal inputFull = (16000 / (decimal)scalar - outDec) * -1;

            numInputZero.DecimalPlaces = dp;
            numInputFull.DecimalPlaces = dp;

            // inputFull holds the 4 mA input here, so it fills numInputZero, divided back by 10 to
            // the power dp.
            numInputZero.Value = inputFull / (decimal)Math.Pow(10, (double)dp);
            numInputFull.Value = outDec / (decimal)Math.Pow(10, (double)dp);
        }

        public void CustomiseDepOnURL()
        {
        }

        private void numInputZero_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }


        private void numInputZero_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void numInputFull_KeyDown(object sender, KeyEventArgs e)
        {
            ValueChanged();
        }

        private void numInputFull_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

    }
}
