using System.Collections.Generic;
using System.Linq;
using ParamObj;
using RobsonDefines;

namespace UVCollectParameters
{
	[RobsonPlugin]
	public class UVRawData : ParamObject, ICreateAble
	{
		#region Construction

		public UVRawData()
		{
			// Both dictionaries start empty, never null.
			YData = new Dictionary<int, double[]>();
			XData = new Dictionary<int, double[]>();
		}
		#endregion

		#region Attributes

		/// <summary>
		/// Up to 5 arrays of data.  Each array corresponds to the data that was 
		/// acquired with the given DataVectorMetaField.IntensityControlFactor
		/// (which also happens to be the index into this array).
		/// </summary>
		[AccessOnlyAttribute]
		public Dictionary<int, double[]> YData;

		/// <summary>
		/// A special array that contains a common "x" value set for all of the
		/// arrays in RawData.  Note that in a given array RawAbsorbanceData[i],
		/// RawData[i] ranges from 0 at index [0] to 1 at index [RawData[i].Length-1].
		/// 
		/// NOTE:  These data are x axis values, which are only the same for all
		/// data channels acquired with a given binning configuration.  If a data
		/// acquisition occurs with different wavelength binning of HOM, then
		/// a different set of XData will be created for that acquisition.
		/// Since the binning of HOM does not change continuously throughout a 
		/// trial, there will *NOT* be a different XData for each channel of data, 
		/// just the different configurations.  Right now there is only one.
		/// </summary>
		[AccessOnlyAttribute]
		public Dictionary<int, double[]> XData;

		#endregion

		#region ICreateAble Members

		/// <summary>
		/// Returns this same instance, so the caller gets shared dictionaries, not a copy.
		/// </summary>
		public object Clone()
		{
			return this;
		}

		public override object CreateNewObject()
		{
			return new UVRawData();
		}

		#endregion
	}
}
