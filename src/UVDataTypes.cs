using System;

namespace UVCollectParameters
{
	/// <summary>
	/// Preferred pathlength handling mode - operations with this enum need bitmap or multi select drop down
	/// </summary>
	[Flags]
	public enum PathlengthHandling : uint
	{
		Unknown = 0x0,
		Optimized = 0x1, //CM 5000 normalized
		Differential = 0x2,
		SinglePathlength = 0x4, // fixed size cell
		Normalized = 0x8, // normalized by default
		OptimizedByRange = 0x10, // Per sample by range - not implemented yet optimzed by region
		LimitedPathlength = 0x20, // Limit path to user pathlength - possible but will be off scale
	}

	public enum DataMode
	{
		Absorbance = 0,
		Transmittance,
		Reflectance,
		Intensity,
		Log10A,
		FirstDeriv,
		SecondDeriv,
		ThirdDeriv,
		FourthDeriv,
		PercentTransmittance,
		/// <summary>
		/// Unknown sits at 0xffff, away from the sequential values 0 to 9.
		/// </summary>
		Unknown = 0xffff
	}
	/// <summary>
	/// Members count up from None = 0, so TwoPoint is 2 and StandardReference is 5.
	/// </summary>
	public enum BaselineType
	{
		None = 0,
		OnePoint,
		TwoPoint,
		HundredPercent,
		ZeroPercent,
		StandardReference //not supported yet
	}
}
