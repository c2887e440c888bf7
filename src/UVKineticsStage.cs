using System;
using DataVectorInterfaces;
using RobsonDefines;
using ParamObj;
using RobsonUtilities;

namespace UVCollectParameters
{
	[RobsonPlugin]
	public class UVKineticsStage : ParamObject, ICreateAble
	{
		#region Construction         

		public UVKineticsStage()
		{ }

		/// <summary>
		/// Assign copies no properties, so a copy or Clone starts with all timing values at their
		/// defaults.
		/// </summary>
		public UVKineticsStage(UVKineticsStage source)
        {
			this.Assign(source);
        }

		public void Assign(UVKineticsStage source)
		{ 
		}

		public object Clone()
		{
			return new UVKineticsStage(this);
		}

		public override object CreateNewObject()
		{
			return new UVKineticsStage();
		}
		#endregion

		#region Attribute access methods

		/// <summary>
		/// All stage settings are serialized through ParamAttribute but are not carried over by
		/// Clone.
		/// </summary>
		[ParamAttribute]
		public float InitialDelay { get; set; }

		[ParamAttribute]
		public float IntervalTime { get; set; }
		
		[ParamAttribute]
		public float Duration { get; set; }
		
		[ParamAttribute]
		public int NumberOfIntervals { get; set; }

		[ParamAttribute]
		public int MeasurementNumber { get; set; }

		[ParamAttribute]
		public bool Paused { get; set; }
		
		#endregion
	}
}
