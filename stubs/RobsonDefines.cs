// Stand-in for the host application's framework (RobsonDefines): the host is not here and is not rebuilt.
using System;

namespace RobsonDefines
{
	/// <summary>
	/// Marks a class that the host creates when it loads the plug-in.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RobsonPluginAttribute : Attribute
	{
	}

	public interface ICreateAble
	{
		object Clone();

		object CreateNewObject();
	}

	/// <summary>
	/// Data axis types.
	/// </summary>
	public enum AxisTypes
	{
		Absorbance,
		Transmittance,
		Reflectance,
		Intensity,
		Log10A,
		FirstDerivative_A,
		SecondDerivative_A,
		ThirdDerivative_A,
		FourthDerivative_A,
		PercentTransmittance,
		WaveNumbers,
		Wavelengths,
		Photons,
		CM7000,
		Time,
		PhotoMetric,
		SingleBeam,
		Signal688,
		Signal690,
		Signal910,
		Apparent_Transmittance_Spectrum_APP_T,
		Transmittance_with_LGG_Bias_Subtracted_T_M_BLGG,
		Log_Transmittance_with_LGG_Bias,
		Raw_S_Spectrum,
		Measurement_Signals,
		ENERJ
	}
}
