/*
 * Holds one whole configuration: hardware module settings, general settings and four lists of
 * per-channel records keyed by chNum. The lookup methods turn a channel number into an index into
 * the matching list.
 */
using System.Collections.Generic;

namespace WorkBench.DataClasses
{
    public class ConfigDataContainer
    {
        public int dataClassVersion = 1;
        public GF40_HardwareModules gf40hwMods = new GF40_HardwareModules();
        public ConfigDataGen configDataGen = new ConfigDataGen();
        public List<IMdataClass> listIMdata = new List<IMdataClass>();
        public List<DIdataClass> listDIdata = new List<DIdataClass>();
        public List<TotdataClass> listTotData = new List<TotdataClass>();
        public List<SPdataClass> listSPdata = new List<SPdataClass>();

        public ConfigDataContainer() { }

        public ConfigDataContainer(ConfigDataContainer configData)
        {
            // A class cannot pass this by ref, so the helper gets a local holding the same
            // reference.
            ConfigDataContainer target = this;
            DataClassHelper.CopyConfigData_Gen(configData, ref target);
        }

        /// <summary>
        /// Linear scan: with duplicate chNum values the first index wins, and an empty list or no
        /// match returns -1, which callers must check before indexing.
        /// </summary>
        public int GetIMdataIndexUsingChanNum(int chanNum)
        {
            for (int i = 0; i < listIMdata.Count; i++)
                if (listIMdata[i].chNum == chanNum) return i;

            return -1;
        }
        /// <summary>
        /// Same scan, matching diNum against chNum.
        /// </summary>
        public int GetDIdataIndexUsingDInum(int diNum)
        {
            for (int i = 0; i < listDIdata.Count; i++)
                if (listDIdata[i].chNum == diNum) return i;

            return -1;
        }
        public int GetTotDataIndexUsingTotNum(int totNum)
        {
            for (int i = 0; i < listTotData.Count; i++)
                if (listTotData[i].chNum == totNum) return i;

            return -1;
        }
        public int GetSPdataIndexUsingSPnum(int spNum)
        {
            for (int i = 0; i < listSPdata.Count; i++)
                if (listSPdata[i].chNum == spNum) return i;

            return -1;
        }
    }
}
