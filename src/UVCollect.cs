/*
 * Holds the settings for a UV collection run as a plug-in parameter object and carries collected
 * blanks alongside them. Before the system runs, an instance registers itself under "Collect" in
 * the application parameter list unless that key already holds a value. Each instance takes a
 * sequential number from a static counter. Copying is split in two: Assign copies the settings and
 * CopyBlanks copies the blank dictionaries, so a copy made with the copy constructor or Clone has
 * null blank dictionaries until CopyBlanks is called on it.
 */
using System;
using System.Collections.Generic;
using CommandInterfaces;
using ParamObj;
using DataVectorInterfaces;
using RobsonDefines;
using RobsonUtilities;

namespace UVCollectParameters
{
    [RobsonPlugin]
    public class UVCollect : ParamObject, IPlugInInitializeInterface, ICreateAble
    {
        #region Constructors

        /// <summary>
        /// Default construction gives one scan and empty blank dictionaries; the copy constructor
        /// sets neither and takes scans from the source instead.
        /// </summary>
        public UVCollect()
        {
            // Get a unique, sequential ID for this instance.
            m_ThisInstanceNumber = m_InstanceCounter++;

            m_Scans = 1;
            m_Blanks = new Dictionary<int, IDataVector>();
            m_AltBlanks = new Dictionary<int, ParamObject>();
        }

        /// <summary>
        /// Takes a new instance number rather than the source's, then copies settings only;
        /// MeasurementList, LastBlankTime and the blank dictionaries are not copied here.
        /// </summary>
        public UVCollect(UVCollect source)
        {
            // Get a unique, sequential ID for this instance.
            m_ThisInstanceNumber = m_InstanceCounter++;

            Assign(source);
        }

        /// <summary>
        /// Copies the settings straight into the backing fields, bypassing the property setters, so
        /// no StartChange/EndChange bracket runs and HasChanged is not set. A null source leaves
        /// every field as it was except CollectBlank.
        /// </summary>
        public void Assign(UVCollect source)
        {
            // NOTE:  This method explicitly *does not* assign to m_Blanks.
            // Use the CopyBlanks() method for that.
            m_CollectBlank = true;
            if (source != null)
            {
                this.m_CollectMode = source.m_CollectMode;
                this.m_Datamode = source.m_Datamode;
                this.m_Scans = source.m_Scans;
                this.m_BaselineRequested = source.m_BaselineRequested;
                this.m_BaselinePt1 = source.m_BaselinePt1;
                this.m_BaselinePt2 = source.m_BaselinePt2;
                // Goes through Set on the existing Discrete object rather than the DataFormat
                // property, again without raising a change.
                this.m_DataFormat.Set(source.m_DataFormat.Get());
                this.m_PathlengthMode = source.m_PathlengthMode;
                this.m_DiffThresholdLocation = source.m_DiffThresholdLocation;
                this.m_DiffThreshold = source.m_DiffThreshold;
                this.m_DiffThreshold2 = source.m_DiffThreshold2;
                this.m_ScaleFactor = source.m_ScaleFactor;
                this.m_SmoothLevel = source.m_SmoothLevel;
                this.m_DerivativeLevel = source.m_DerivativeLevel;
                this.m_CollectOptions = source.m_CollectOptions;
            }
        }

        /// <summary>
        /// Replaces both blank dictionaries with new ones even when the source has none, so earlier
        /// blanks on this instance are dropped. The source itself must not be null.
        /// </summary>
        public void CopyBlanks(UVCollect source)
        {
            // Duplicate the BlankDataVectors dictionary.
            m_Blanks = new Dictionary<int, IDataVector>();
            IDataVector temp;
            if (source.BlankDataVectors != null)
            {
                foreach (KeyValuePair<int, IDataVector> pair in source.BlankDataVectors)
                {
                    // Each entry is stored as the vector produced by CloneTo, not the source's own
                    // vector, under the same key.
                    pair.Value.CloneTo(out temp);
                    m_Blanks.Add(pair.Key, temp);
                }
                // LastBlankTime is taken only when the source has a blank-vector dictionary;
                // otherwise this instance keeps its own time.
                LastBlankTime = source.LastBlankTime;
            }
            // Duplicate the AltBlankData dictionary.
            m_AltBlanks = new Dictionary<int, ParamObject>();
            if (source.AltBlankData != null)
            {
                foreach (KeyValuePair<int, ParamObject> pair in source.AltBlankData)
                {
                    // Each alternate blank is stored as its Clone result cast to ParamObject; a
                    // Clone returning another type throws InvalidCastException.
                    m_AltBlanks.Add(pair.Key, (ParamObject)pair.Value.Clone());
                }
            }
        }

        #endregion

        #region Construction
		                
		/// <summary>
		/// Shared by all instances and advanced by both constructors, so numbers start at 0 and
		/// rise in creation order within the process.
		/// </summary>
		private static int m_InstanceCounter = 0;
        public int m_ThisInstanceNumber;

        #endregion

        #region Attributes
        
        [ParamAttribute]
        public int CollectMode
        {
            get { return m_CollectMode; }
            set { m_CollectMode = value; }
        }

        // s/b DataModes, not DataMode
        [ParamAttribute]
        public DataMode DataMode
        {
            get { return m_Datamode; }
            // DataMode and DataFormat are the only setters here that bracket the change with
            // StartChange/EndChange and set HasChanged; the other settings are assigned silently.
            set
            {
                StartChange();
                m_Datamode = value;
                HasChanged = true;
                EndChange();
            }
        }


        [ParamAttribute]
        public AxisTypes DataFormat
        {
            get { return (AxisTypes)m_DataFormat.Get(); }
            set 
            { 
                StartChange();
                m_DataFormat.Set(value);
                HasChanged = true;
                EndChange();
            }
        }

        [ParamAttribute]
        public PathlengthHandling PathlengthMode
        {
            get { return m_PathlengthMode; }
            set { m_PathlengthMode = value; }
        }

        // End s/b

        [ParamAttribute]
        public bool CollectBlank
        {
            get { return m_CollectBlank; }
            set { m_CollectBlank = value; }
        }

        // Note: The following parameters are not serialized or deserialized--
        //       either because they are temporary, or because more than one 
        //       type of result object shares this object.
        [AccessOnlyAttribute]
        public Dictionary<int, IDataVector> BlankDataVectors
        {
            get { return m_Blanks; }
        }

        [AccessOnlyAttribute]
        public Dictionary<int, ParamObject> AltBlankData
        {
            get { return m_AltBlanks; }
        }

        /// <summary>
        /// Within this class it is set only here and in CopyBlanks.
        /// </summary>
        public DateTime LastBlankTime
        {
            get { return m_LastBlankTime; }
            set { m_LastBlankTime = value; }
        }
        
        [ParamAttribute]
        public int Scans
        {
            get { return m_Scans; }
            set { m_Scans = value; }
        }

        [ParamAttribute]
        public BaselineType BaselineRequested
        {
            get { return m_BaselineRequested; }
            set { m_BaselineRequested = value; }
        }

        [ParamAttribute]
        public double BaselinePt1
        {
            get { return m_BaselinePt1; }
            set { m_BaselinePt1 = value; }
        }

        [ParamAttribute]
        public double BaselinePt2
        {
            get { return m_BaselinePt2; }
            set { m_BaselinePt2 = value; }
        }

        /// <summary>
        /// DiffThresholdLocation, DiffThreshold and DiffThreshold2 carry no parameter attribute,
        /// yet Assign copies them; their defaults of 260, 1.25 and 1.0 come from the field
        /// initializers.
        /// </summary>
        public double DiffThresholdLocation
        {
            get { return m_DiffThresholdLocation; }
            set { m_DiffThresholdLocation = value; }
        }

        public double DiffThreshold
        {
            get { return m_DiffThreshold; }
            set { m_DiffThreshold = value; }
        }

        public double DiffThreshold2
        {
            get { return m_DiffThreshold2; }
            set { m_DiffThreshold2 = value; }
        }

        [ParamAttribute]
        [AccessOnlyAttribute]
        public List<MultiSampleItem> MeasurementList
        {
            // Assign does not copy this list, so copies start with a null list; the setter stores
            // the caller's list reference rather than a copy.
            get { return m_MeasurementList; }
            set { m_MeasurementList = value; }
        }

        [ParamAttribute]
        public double ScaleFactor
        {
            get { return m_ScaleFactor; }
            set { m_ScaleFactor = value; }
        }

        [ParamAttribute]
        public int SmoothLevel
        {
            get { return m_SmoothLevel; }
            set { m_SmoothLevel = value; }
        }

        [ParamAttribute]
        public int DerivativeLevel
        {
            get { return m_DerivativeLevel; }
            set { m_DerivativeLevel = value; }
        }

        [ParamAttribute]
        public int CollectOptions
        {
            get { return m_CollectOptions; }
            set { m_CollectOptions = value; }
        }
        #endregion


        #region Data Modes
        // local vars for the properties
        private static Object[] m_AllowedTypes = { AxisTypes.Absorbance,
                                                       AxisTypes.Transmittance,
                                                       AxisTypes.Reflectance,
                                                       AxisTypes.Intensity,
                                                       AxisTypes.Log10A,
                                                       AxisTypes.FirstDerivative_A,
                                                       AxisTypes.SecondDerivative_A,
                                                       AxisTypes.ThirdDerivative_A,
                                                       AxisTypes.FourthDerivative_A,
                                                       AxisTypes.PercentTransmittance,
                                                       AxisTypes.WaveNumbers,
                                                       AxisTypes.Wavelengths,
                                                       AxisTypes.Photons,
                                                       AxisTypes.CM7000,
                                                       AxisTypes.Time,
                                                       AxisTypes.PhotoMetric,
                                                       AxisTypes.SingleBeam,
                                                       AxisTypes.Signal688,
                                                       AxisTypes.Signal690,
                                                       AxisTypes.Signal910,
                                                       AxisTypes.Apparent_Transmittance_Spectrum_APP_T,
                                                       AxisTypes.Transmittance_with_LGG_Bias_Subtracted_T_M_BLGG,
                                                       AxisTypes.Log_Transmittance_with_LGG_Bias,
                                                       AxisTypes.Raw_S_Spectrum,
                                                       AxisTypes.Measurement_Signals,
                                                       AxisTypes.ENERJ};

        /// <summary>
        /// Public field; Assign copies its value, so each instance keeps its own Discrete object.
        /// </summary>
        public Discrete m_DataFormat = new Discrete(typeof(AxisTypes), m_AllowedTypes, AxisTypes.Absorbance);

        private DataMode m_Datamode;
        #endregion

        private PathlengthHandling m_PathlengthMode;

        #region Blank data

        // Indicate if a blank should be collected (and used in further processing).  If false, then
        // use the last collected blank.
        private bool m_CollectBlank = true;

        // Dictionary containing the blanks.  This dictionary is keyed by the index of the instance
        // of UVCollect (m_ThisInstanceNumber).
        private Dictionary<int, IDataVector> m_Blanks;

        /// <summary>
        /// Holds parameter objects per integer key; CopyBlanks rebuilds it from clones of the
        /// source's entries, and the copy constructor leaves it null.
        /// </summary>
        private Dictionary<int, ParamObject> m_AltBlanks;

        #endregion

        #region Algorithm Options
        private int m_CollectMode;
        /// <summary>
        /// Default construction sets this to 1; a copy takes the source's value, and the bare field
        /// default is 0.
        /// </summary>
        private int m_Scans;
        private BaselineType m_BaselineRequested;
        private double m_BaselinePt1;
        private double m_BaselinePt2;
        /// <summary>
        /// Initializers apply to every instance before its constructor body runs, so a copy from a
        /// null source keeps these defaults.
        /// </summary>
        private double m_DiffThresholdLocation = 260;
        private double m_DiffThreshold = 1.25;
        private double m_DiffThreshold2 = 1.0;
        private double m_ScaleFactor = 1.0;
        #endregion

        #region Multi-sample
        private List<MultiSampleItem> m_MeasurementList;		// multi-sample measurement list
        #endregion

        private int m_SmoothLevel;
        private int m_DerivativeLevel;
        private int m_CollectOptions;

        // Holders for last contents of sample cells
        private DateTime m_LastBlankTime;

        #region IPlugInInitializeInterface Members

        /// <summary>
        /// Expects ContextObject to be an IAppContext; the registration is skipped when "Collect"
        /// already maps to a non-null value, so the first registered instance stays the shared one.
        /// </summary>
        public void InitializeBeforeSystemRunning(object ContextObject)
        {
            IAppContext appContext = ContextObject as IAppContext;
            object param;
            appContext.AppParameterList.TryGetValue("Collect", out param);
            if (param != null)
                return;

            appContext.AppParameterList.Add("Collect", this);
        }

        /// <summary>
        /// No work is needed at the later lifecycle points.
        /// </summary>
        public void InitializeAfterSystemRunning(object ContextObject)
        {
        }

        public void ShutDownWhileSystemRunning(object ContextObject)
        {
        }

        public void ShutDownAfterSystemStopped(object ContextObject)
        {
        }

        #endregion

        #region ICreateAble Members

        /// <summary>
        /// Returns a new instance via the copy constructor, so the clone has settings but no blanks
        /// until CopyBlanks is called on it.
        /// </summary>
        public object Clone()
        {
            return new UVCollect(this);
        }

        /// <summary>
        /// Gives a default instance with empty blank dictionaries and one scan, unlike Clone.
        /// </summary>
        public override object CreateNewObject()
        {
            return new UVCollect();
        }

        #endregion
    }
}
