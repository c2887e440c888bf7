/*
 * Describes one kinetics stage's timing, with initial delay, interval time, duration, interval
 * count, measurement number and pause state, as a clonable plug-in parameter object.
 */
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

		public UVKineticsStage(UVKineticsStage source)
        {
			this.Assign(source);
        }

		/// <summary>
		/// Copies all six properties from source, which must not be null; the copy constructor and
		/// Clone both rely on it.
		/// </summary>
		public void Assign(UVKineticsStage source)
		{ 
			this.InitialDelay = source.InitialDelay;
			this.IntervalTime = source.IntervalTime;
			this.Duration = source.Duration;
			this.NumberOfIntervals = source.NumberOfIntervals;
			this.MeasurementNumber = source.MeasurementNumber;
			this.Paused = source.Paused;
		}

		public object Clone()
		{
			return new UVKineticsStage(this);
		}

		/// <summary>
		/// Returns a default stage with zero timings and Paused false, unlike Clone.
		/// </summary>
		public override object CreateNewObject()
		{
			return new UVKineticsStage();
		}
		#endregion

		#region Attribute access methods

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
