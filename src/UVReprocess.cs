/*
 * Pairs an object to reprocess with the UVCollect parameters to apply, as a plug-in parameter
 * object.
 */
using ParamObj;
using RobsonDefines;

namespace UVCollectParameters
{
	[RobsonPlugin]
	public class UVReprocess : ParamObject, ICreateAble
	{
		#region Attributes

		[AccessOnlyAttribute]
		public object ObjectToReprocess;

		[AccessOnlyAttribute]
		public UVCollect ReprocessParameters;

		#endregion

		#region ICreateAble Members

		/// <summary>
		/// Returns this same instance, not a copy.
		/// </summary>
		public object Clone()
		{
			return this;
		}

		public override object CreateNewObject()
		{
			return new UVReprocess();
		}

		#endregion
	}
}
