/*
 * Holds the status recorded for an acquisition, such as user name, baseline points, pathlengths
 * and duration, as a plug-in parameter object registered under "CollectStatus". The Summary
 * property and SaveObject both rebuild the text summary from the current fields, so the stored
 * summary matches the values at read or save time. Report labels for Username and SoftwareVersion
 * come from a local alias table; other report names fall back to the base class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommandInterfaces;
using ParamObj;
using RobsonDefines;
using DataVectorInterfaces;
using System.Xml;
using RobsonUtilities;
using UVResources.Translatable;

namespace UVCollectParameters
{
    [RobsonPlugin]
    public class UVCollectStatus : ParamObject, IPlugInInitializeInterface, ICreateAble
    {
        #region Construction

        /// <summary>
        /// Set only by InitializeBeforeSystemRunning; null until then or when the context was not
        /// an IAppContext.
        /// </summary>
        private IAppContext m_AppContext;

        /// <summary>
        /// Each row maps a report parameter name to its configuration label in column 1 and its
        /// report label in column 2; both columns hold the same strings at present.
        /// </summary>
        internal string[,] m_reportableAliases = {{"Username", Strings.IDS_UserName, Strings.IDS_UserName },
                                                     {"SoftwareVersion", Strings.IDS_SoftwareVersion, Strings.IDS_SoftwareVersion}};
        public UVCollectStatus()
        {
            Username = null;
        }

        #endregion

        #region Attributes

        [ParamAttribute]
        [ReportAttribute]
        public String Username;

        [ParamAttribute]
        public double BaselineValue1;

        [ParamAttribute]
        public double BaselineWL1;

        [ParamAttribute]
        public double BaselineValue2;

        [ParamAttribute]
        public double BaselineWL2;

        [ParamAttribute]
        public double CollectDuration;

        [ParamAttribute]
        public PathlengthHandling PathlengthMode;

        [ParamAttribute]
        public double EffectivePathlength;

        [ParamAttribute]
        public double ActualPathlength1;

        [ParamAttribute]
        public double ActualPathlength2;

        [ParamAttribute]
        public String SamplingDeviceName;

        [ParamAttribute]
        public String MeasurementType;

        [ParamAttribute]
        [ReportAttribute]
        public String SoftwareVersion;


        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns a dictionary.
        /// </summary>
        [AccessOnlyAttribute]
        public Dictionary<int, object> Blanks;

        /// <summary>
        /// The summary text string after the Acquire step has completed.
        /// This summary is recreated for every acquisition.
        /// </summary>
        [PersistOnlyAttribute]
        private String m_Summary;

        [AccessOnlyAttribute]
        public string Summary
        {
            // Every read rebuilds the summary from the current fields and stores it in the
            // persisted field.
            get
            {
                m_Summary = createSummary();
                return m_Summary;
            }
        }
        #region Calibration

        [ParamAttribute]
        public Dictionary<string, double> MeasuredCalibrationPeaks;

        #endregion

        #endregion
        #region ID and naming functions
        public void InitializeBeforeSystemRunning(object ContextObject)
        {
            // Contexts that are null or not an IAppContext are ignored, leaving the object
            // unregistered.
            if ((ContextObject != null) &&
                (ContextObject is IAppContext))
            {
                m_AppContext = ContextObject as IAppContext;
                m_AppContext.AppParameterList.Add("CollectStatus", this);
            }
        }

        public void InitializeAfterSystemRunning(object ContextObject)
        {
        }

        public void ShutDownWhileSystemRunning(object ContextObject)
        {
        }

        public void ShutDownAfterSystemStopped(object ContextObject)
        {
        }

        public object Clone()
        {
            UVCollectStatus ret = new UVCollectStatus();
            // Builds the copy by handing a fresh instance to DeepCopyUtil.DeepCopyObject, which
            // fills it from this one.
            DeepCopyUtil.DeepCopyObject(this, ret);
            return ret;
        }

        public override object CreateNewObject()
        {
            return new UVCollectStatus();
        }
        #endregion
        #region Report

        /// <summary>
        /// Looks the parameter name up in the alias table's first column and returns the column-2
        /// label on a match; unmatched names use the base description.
        /// </summary>
        public override string GetReportParamDescription(int index)
        {
            string itemName = GetReportParamName(index);
            int size = m_reportableAliases.GetLength(0);
            for (int i = 0; i < size; ++i)
            {
                if (itemName == m_reportableAliases[i, 0])
                {
                    return m_reportableAliases[i, 2];
                }
            }
            return base.GetReportParamDescription(index);
        }
        /// <summary>
        /// Same lookup but returns the column-1 label; unmatched names fall back to the base's
        /// GetReportParamDescription.
        /// </summary>
        public override string GetReportParamConfigDescription(int index)
        {

            string itemName = GetReportParamName(index);
            int size = m_reportableAliases.GetLength(0);
            for (int i = 0; i < size; ++i)
            {
                if (itemName == m_reportableAliases[i, 0])
                {
                    return m_reportableAliases[i, 1];
                }
            }
            return base.GetReportParamDescription(index);
        }

        public override int GetReportParamFormat(int index)
        {
            String item = GetReportParamName(index);

            // Only BaselineValue1 and BaselineWL1 get a format code here, 3 and 0 respectively;
            // every other name takes the base format.
            if (item == "BaselineValue1")
                return 3;
            else if (item == "BaselineWL1")
                return 0;

            return base.GetReportParamFormat(index);
        }

        private string createSummary()
        {
            // By the creation of this summary, we're guaranteed to have the status.
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0}:\t", Strings.IDS_UserName);
            builder.AppendLine(this.Username);

            double PathLen;
            PathLen = EffectivePathlength;
            // Decimal places for the pathlength: 0 for a whole number, 1 when the hundredths digit
            // rounds to zero, else 2. For example 2.0 prints "2", 1.5 gives 50 % 10 == 0 so "1.5",
            // and 1.25 gives 25 with remainder 5 so "1.25".
            int digits = 0;
            // See if we have a betting number than 2 digits in the fraction
            double frac = PathLen - Math.Truncate(PathLen);
            // A negative pathlength has a negative fraction and so also prints with no decimals.
            if (frac > 0)
            {
                if (((int)Math.Round(frac * 100)) % 10 == 0)
                {
                    digits = 1;
                }
                else
                {
                    digits = 2;
                }
            }

            string decStr = PathLen.ToString("F" + digits.ToString());

            builder.AppendFormat("{0}:\t{1} {2}", Strings.IDS_Pathlength, decStr, Strings.IDS_mm);
            builder.AppendLine();

            return builder.ToString();

        }

        public override XmlElement SaveObject(XmlDocument xmlDocument)
        {
            // Preset the report strings, so the saved summary is that of the moment.
            m_Summary = createSummary();
            return base.SaveObject(xmlDocument);

        }

        #endregion
    }
}
