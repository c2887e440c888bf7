/*
 * Carries one kinetics progress update, with stage start time, sample vector, index and heater
 * temperature, as a clonable plug-in parameter object.
 */
using System;
using ParamObj;
using RobsonDefines;
using RobsonUtilities;
using CommandInterfaces;

namespace UVCollectParameters
{
	[RobsonPlugin]
	public class UVKineticsProgressEvent : ParamObj.ParamObject, ICreateAble
	{
		#region Construction         

		/// <summary>
		/// Copies all four properties; the Sample reference is shared with the source, not
		/// duplicated.
		/// </summary>
		public UVKineticsProgressEvent(UVKineticsProgressEvent src)
		{			
			this.StageStartTime = src.StageStartTime;
			this.Sample = src.Sample;
			this.Index = src.Index;
			this.HeaterTemperature = src.HeaterTemperature;
		}

		public UVKineticsProgressEvent()
			: base()
		{
		}

		/// <summary>
		/// Clone goes through the copy constructor, while CreateNewObject returns a blank event.
		/// </summary>
		public object Clone()
		{
			return new UVKineticsProgressEvent(this);
		}

		public override object CreateNewObject()
		{
			return new UVKineticsProgressEvent();
		}
		#endregion
				
		#region Attributes

		[ParamAttribute]
		public DateTime StageStartTime { get; set; }

		[ParamAttribute]
		public DataVectorInterfaces.IDataVector Sample { get; set; }
		
		[ParamAttribute]
		public int Index { get; set; }
		
		#endregion
		#region Attribute access methods

		[ParamAttribute]
		public double HeaterTemperature { get; set; }

		#endregion
	}
}
