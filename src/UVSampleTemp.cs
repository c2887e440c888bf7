/*
 * Wraps one sample temperature as a plug-in parameter object and reports it as a single report
 * parameter at index 0.
 */
using System;
using ParamObj;
using RobsonDefines;
using RobsonUtilities;
using CommandInterfaces;
using UVResources.Translatable;

namespace UVCollectParameters
{
	[RobsonPlugin]
	public class UVSampleTemp : ParamObj.ParamObject
	{
		#region Construction
		
		public UVSampleTemp()
		{
		}

		public UVSampleTemp(double tValue)
		{
			m_TempValue = tValue;
		}

		#endregion
				
		#region Attributes

		private double m_TempValue;

		[ParamAttribute]
		[ReportAttribute]
		public double Temperature 
		{ 
			get { return m_TempValue; } 
			set { m_TempValue = value; }
		}

		#endregion

		#region Reportable parameters

		public override System.Type GetReportParamType(int index)
		{
			// Index 0 is reported as a string so the value can carry its own fixed one-decimal
			// formatting.
			if (index == 0)
			{
				return typeof(string); // allows formatting
			}
			return base.GetReportParamType(index);
		}

		public override object GetReportParamValue(int index)
		{
			if (index == 0)
			{
				// NaN becomes an empty string; otherwise 23.456 reports as "23.5". Other indices
				// also return an empty string rather than deferring to the base.
				return Double.IsNaN(m_TempValue) ? "" : m_TempValue.ToString("F1");
			}
			return "";
		}

		public override string GetReportParamDescription(int index)
		{
			if (index == 0)
			{
				return String.Format("{0} ({1}C)", Strings.IDS_Temperature, (char)0xb0);
			}
			return ""; // none defined.
		}
		public override string GetReportParamConfigDescription(int index)
		{
			if (index == 0)
			{
				return String.Format("{0} ({1}C)", Strings.IDS_Temperature, (char)0xb0);
			}
			return ""; // none defined.
		}
		/// <summary>
		/// Name, description and configuration description all define only index 0 and return an
		/// empty string for any other index.
		/// </summary>
		public override string GetReportParamName(int index)
		{
			if (index == 0)
			{
				return "Temperature";
			}
			return ""; // none defined.
		}
		#endregion
	}
}
