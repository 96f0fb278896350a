/*
 * Per-channel settings are held as mutable records that start with set defaults. The input,
 * digital-input and totalizer records each have a copy constructor that copies every field, so a
 * page can edit a copy and leave the source alone. The linearisation table is the only list, and
 * it is duplicated element by element rather than shared. The setpoint and hardware records have
 * no copy constructor.
 */
using System.Collections.Generic;

namespace WorkBench.DataClasses
{
    // The old-generation (GF40 / ZEN16, MeterType) configuration data held by ConfigDataContainer:
    // plain field bags, filled by Config_ReadWrites' old-generation reads and edited by the
    // configurator pages (InputOutputUC, AnalogOutputsUC, ModemUC) and shown by ConfigSummary.

    /// <summary>One input module (channel 1-16).</summary>
    public class IMdataClass
    {
        public int chNum;
        public string name = "";
        public string engUnits = "";
        public IMtype imType = IMtype.NULL;
        public SensorType sensorType = SensorType.NULL;
        public SensorRange sensorRange = SensorRange.NULL;
        public ScaleOffsetType scaleOffsetType = ScaleOffsetType.NULL;
        public bool scaleOffsetConfigAltered;
        public bool hasBeenRead;

        public int decimalPlaces;
        public float scalar = 1;
        public int offset;
        public short offsetTrim;
        public byte filterTime;
        public short sensorError;
        /// <summary>
        /// The output limits start at the ends of the short range, -32768 and 32767, so an unset
        /// limit spans every value the field can hold.
        /// </summary>
        public short limitOutMin = -32768;
        public short limitOutMax = 32767;
        public bool limitOutChecked;
        public ushort mainsV = 240;         // the input page's default mains voltage

        public bool linTableActive;
        public bool tempScaleIsCelcius = true;
        public bool enableRounding_GF40;
        /// <summary>
        /// Starts empty rather than null, because the copy constructor hands it to new
        /// List&lt;short&gt;, which throws on a null list.
        /// </summary>
        public List<short> listLinTable = new List<short>();

        // live 2-point calibration, flow and RPM scaling
        public int zeroPt1_In;
        public int zeroPt1_Out;
        public int spanPt2_In;
        public int spanPt2_Out;
        public float flowCountRate_Kfactor_RPM;
        public ushort flowRate_outputUnits;

        /// <summary>
        /// Leaves every field at its initialiser: empty strings, NULL enum members, scalar 1 and
        /// mains 240.
        /// </summary>
        public IMdataClass() { }

        /// <summary>
        /// The source must not be null. The only field copied by reference rather than by value is
        /// the list, which is rebuilt below. Strings are shared, but they are immutable.
        /// </summary>
        public IMdataClass(IMdataClass source)
        {
            chNum = source.chNum;
            name = source.name;
            engUnits = source.engUnits;
            imType = source.imType;
            sensorType = source.sensorType;
            sensorRange = source.sensorRange;
            scaleOffsetType = source.scaleOffsetType;
            scaleOffsetConfigAltered = source.scaleOffsetConfigAltered;
            hasBeenRead = source.hasBeenRead;
            decimalPlaces = source.decimalPlaces;
            scalar = source.scalar;
            offset = source.offset;
            offsetTrim = source.offsetTrim;
            filterTime = source.filterTime;
            sensorError = source.sensorError;
            limitOutMin = source.limitOutMin;
            limitOutMax = source.limitOutMax;
            limitOutChecked = source.limitOutChecked;
            mainsV = source.mainsV;
            linTableActive = source.linTableActive;
            tempScaleIsCelcius = source.tempScaleIsCelcius;
            enableRounding_GF40 = source.enableRounding_GF40;
            // A new list of the same shorts, so adding, removing or changing points in the copy's
            // table leaves the source's table as it was, and the other way round.
            listLinTable = new List<short>(source.listLinTable);
            zeroPt1_In = source.zeroPt1_In;
            zeroPt1_Out = source.zeroPt1_Out;
            spanPt2_In = source.spanPt2_In;
            spanPt2_Out = source.spanPt2_Out;
            flowCountRate_Kfactor_RPM = source.flowCountRate_Kfactor_RPM;
            flowRate_outputUnits = source.flowRate_outputUnits;
        }
    }

    /// <summary>One digital input (1-4).</summary>
    public class DIdataClass
    {
        public int chNum;
        public string name = "";
        public string engUnits = "";
        public int decimalPlaces;
        public SensorTypeDI sensorTypeDI;
        /// <summary>Counter mode text: characters 1-3 are the three mode digits.</summary>
        public string counterMode = "0000";
        public int aveSamples;
        public int aveWindow;
        public float scalar = 1;
        public int offset;
        public ScaleOffsetType scaleOffsetType = ScaleOffsetType.NULL;
        public int zeroPt1_In;
        public int zeroPt1_Out;
        public int spanPt2_In;
        public int spanPt2_Out;
        public float flowCountRate_Kfactor_RPM;
        public ushort flowRate_outputUnits;

        public DIdataClass() { }

        /// <summary>
        /// Every field of the record is copied. All the reference-typed fields are immutable
        /// strings, so the new record is fully independent of the source.
        /// </summary>
        public DIdataClass(DIdataClass source)
        {
            chNum = source.chNum; name = source.name; engUnits = source.engUnits;
            decimalPlaces = source.decimalPlaces; sensorTypeDI = source.sensorTypeDI;
            counterMode = source.counterMode; aveSamples = source.aveSamples; aveWindow = source.aveWindow;
            scalar = source.scalar; offset = source.offset; scaleOffsetType = source.scaleOffsetType;
            zeroPt1_In = source.zeroPt1_In; zeroPt1_Out = source.zeroPt1_Out;
            spanPt2_In = source.spanPt2_In; spanPt2_Out = source.spanPt2_Out;
            flowCountRate_Kfactor_RPM = source.flowCountRate_Kfactor_RPM;
            flowRate_outputUnits = source.flowRate_outputUnits;
        }
    }

    /// <summary>One totalizer (1-10), old shape (the new-generation one is TotDataClass).</summary>
    public class TotdataClass
    {
        public int chNum;
        public string name = "";
        public string engUnits = "";
        public int inputSource;
        public int decimalPlaces;

        public TotdataClass() { }

        public TotdataClass(TotdataClass source)
        {
            // All five fields are copied, so the copy can be renamed or re-sourced without
            // touching the original.
            chNum = source.chNum; name = source.name; engUnits = source.engUnits;
            inputSource = source.inputSource; decimalPlaces = source.decimalPlaces;
        }
    }

    /// <summary>One setpoint.</summary>
    public class SPdataClass
    {
        /// <summary>
        /// Carries only its channel number and has no copy constructor.
        /// </summary>
        public int chNum;
    }

    /// <summary>The GF40's fitted hardware: relay count, analogue output and power supply.</summary>
    public class GF40_HardwareModules
    {
        public int relays;
        /// <summary>
        /// The analogue output starts at NONE, the relay count at zero, and the power-supply type
        /// at its enum's zero member.
        /// </summary>
        public AOTypes aoType = AOTypes.NONE;
        public PowSuppType powSuppType;
    }
}
