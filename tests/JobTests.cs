/*
 * xUnit tests that drive the plug-in's classes directly, without a host. They cover registration
 * into the context, how commands respond to the context they get, cloning and copying of collect
 * settings and status, report descriptions and values, multi-sample items, and kinetics clones.
 * Each test builds its own objects, so no state carries from one test to another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CommandInterfaces;
using DataVectorInterfaces;
using RobsonDefines;
using Xunit;

namespace UVCollectParameters.Tests
{
	public class PlugInStartTests
	{
		[Fact]
		public void CollectAndStatusRegisterOnceInTheContext()
		{
			HostAppContext context = new HostAppContext();
			UVCollect first = new UVCollect();
			UVCollectStatus status = new UVCollectStatus();
			// Two UVCollect objects initialize against one context. The assertions below show that
			// the first keeps the "Collect" key and the second does not replace it.
			foreach (IPlugInInitializeInterface plugIn in new IPlugInInitializeInterface[] { first, new UVCollect(), status })
			{
				plugIn.InitializeBeforeSystemRunning(context);
			}
			// A null context must not throw, and it leaves the shared context at two entries.
			new UVCollectStatus().InitializeBeforeSystemRunning(null);

			Assert.Equal(2, context.AppParameterList.Count);
			Assert.Same(first, context.AppParameterList["Collect"]);
			Assert.Same(status, context.AppParameterList["CollectStatus"]);
		}
	}

	public class AcquisitionCommandTests
	{
		[Fact]
		public void CommandsSucceedOnlyWithAResultContext()
		{
			foreach (ICommandInterface command in new ICommandInterface[] { new AcquisitionCommand(), new AcqusitionSetupCommand() })
			{
				// Run answers true only when ResultContext is non-null. An empty HostAppContext
				// and a null context both give false rather than an exception.
				Assert.True(command.Run(RunModes.Normal, new HostAppContext { ResultContext = new object() }));
				Assert.False(command.Run(RunModes.Normal, new HostAppContext()));
				Assert.False(command.Run(RunModes.Normal, null));
				// CreateNewObject gives a fresh object of the command's own class.
				Assert.IsType(command.GetType(), command.CreateNewObject());
			}
		}
	}

	public class CollectSettingsTests
	{
		[Fact]
		public void CloneCarriesTheSettingsAndItsFormatChangesAlone()
		{
			UVCollect source = new UVCollect { Scans = 4, DataMode = DataMode.SecondDeriv, CollectBlank = false, DataFormat = AxisTypes.Transmittance };
			UVCollect clone = (UVCollect)source.Clone();
			clone.DataFormat = AxisTypes.Reflectance;

			Assert.Equal(4, clone.Scans);
			Assert.Equal(DataMode.SecondDeriv, clone.DataMode);
			// The source set CollectBlank to false, yet the clone holds true, so Clone does not
			// carry that flag over.
			Assert.True(clone.CollectBlank);
			Assert.Equal(AxisTypes.Reflectance, clone.DataFormat);
			// Changing the clone's format leaves the source's format alone, so the two objects do
			// not share it.
			Assert.Equal(AxisTypes.Transmittance, source.DataFormat);
		}

		[Fact]
		public void FormatOutsideTheAllowedTypesLeavesTheFormat()
		{
			UVCollect collect = new UVCollect { DataFormat = AxisTypes.Time };
			// 99 is no named AxisTypes value, so it is rejected and the earlier Time format stays.
			collect.DataFormat = (AxisTypes)99;

			Assert.Equal(AxisTypes.Time, collect.DataFormat);
		}

		[Fact]
		public void CopiedBlanksAreClonesOfTheSource()
		{
			UVCollect source = new UVCollect { LastBlankTime = new DateTime(2026, 1, 2) };
			source.BlankDataVectors.Add(1, new DataVector(new double[] { 0.1 }));
			source.AltBlankData.Add(1, new UVSampleTemp(20));
			UVCollect copy = new UVCollect(source);
			// The copy constructor followed by CopyBlanks gives new blank vectors and temperature
			// objects with the same contents, plus the same blank time.
			copy.CopyBlanks(source);

			Assert.NotSame(source.BlankDataVectors[1], copy.BlankDataVectors[1]);
			Assert.NotSame(source.AltBlankData[1], copy.AltBlankData[1]);
			Assert.Equal(20, ((UVSampleTemp)copy.AltBlankData[1]).Temperature);
			Assert.Equal(source.LastBlankTime, copy.LastBlankTime);
		}
	}

	public class CollectStatusTests
	{
		[Fact]
		public void SummaryPrintsThePathlengthWithTheDigitsItNeeds()
		{
			UVCollectStatus status = new UVCollectStatus { Username = "Ana" };
			// 2.0 prints as "2", 1.5 as "1.5" and 0.25 as "0.25": only the digits needed, with no
			// fixed decimals.
			foreach ((double pathlength, string text) in new[] { (2.0, "2"), (1.5, "1.5"), (0.25, "0.25") })
			{
				status.EffectivePathlength = pathlength;
				// Two tab-separated lines, the pathlength in mm, each line ending in
				// Environment.NewLine.
				Assert.Equal("User name:\tAna" + Environment.NewLine + "Pathlength:\t" + text + " mm" + Environment.NewLine, status.Summary);
			}
		}

		[Fact]
		public void SaveObjectWritesTheSummaryOfTheMoment()
		{
			UVCollectStatus status = new UVCollectStatus { Username = "Ana", EffectivePathlength = 1.5 };
			XmlElement saved = status.SaveObject(new XmlDocument());

			Assert.Equal("Ana", saved["Username"].InnerText);
			// The m_Summary element holds the summary as it read at the moment of saving, with 1.5
			// mm.
			Assert.Contains("Pathlength:\t1.5 mm", saved["m_Summary"].InnerText);
		}

		[Fact]
		public void CloneHasItsOwnCalibrationPeaks()
		{
			UVCollectStatus status = new UVCollectStatus { MeasuredCalibrationPeaks = new Dictionary<string, double> { { "656", 656.1 } } };
			UVCollectStatus clone = (UVCollectStatus)status.Clone();
			// Adding to the clone leaves the source with one entry, so Clone gives the status its
			// own dictionary.
			clone.MeasuredCalibrationPeaks["486"] = 486.1;

			Assert.Equal(656.1, clone.MeasuredCalibrationPeaks["656"]);
			Assert.Single(status.MeasuredCalibrationPeaks);
		}
	}

	public class ReportTests
	{
		[Fact]
		public void StatusItemTakesItsAliasedDescriptions()
		{
			UVCollectStatus status = new UVCollectStatus();
			// Single throws unless exactly one report item is named Username.
			int index = Enumerable.Range(0, status.GetReportParamCount()).Single(i => status.GetReportParamName(i) == "Username");

			Assert.Equal("User name", status.GetReportParamDescription(index));
			Assert.Equal("User name", status.GetReportParamConfigDescription(index));
		}

		[Fact]
		public void TemperatureReportsOneDecimalTextAndNothingForNaN()
		{
			UVSampleTemp temperature = new UVSampleTemp(25.04);

			// 25.04 is reported as the text "25.0": one decimal, as a string rather than a double.
			// NaN gives an empty string.
			Assert.Equal("25.0", temperature.GetReportParamValue(0));
			Assert.Equal("Temperature (\u00b0C)", temperature.GetReportParamDescription(0));
			temperature.Temperature = double.NaN;
			Assert.Equal("", temperature.GetReportParamValue(0));
		}
	}

	public class MultiSampleTests
	{
		[Fact]
		public void ItemTextShowsTheLocalizedType()
		{
			MultiSampleItem item = new MultiSampleItem(4, 2, 1, MultiSampleItem.ItemType.Sample, "cell");

			// The arguments are ID 4, replicates 2 and group 1, printed in the order ID, Type,
			// DGroup, Reps, then the description in quotes.
			Assert.Equal("ID:4, Type:Sample, DGroup:1, Reps:2, Descr:\"cell\"", item.ToString());
		}

		[Fact]
		public void ReplicatesAreAtLeastOneAndTheVectorIsHeldAsGiven()
		{
			DataVector vector = new DataVector(new double[] { 0.5 });
			MultiSampleInfo info = new MultiSampleInfo(1, -2, 0, MultiSampleItem.ItemType.Blank, vector);

			// A replicate count of 0 or -2 becomes 1.
			Assert.Equal(1, new MultiSampleItem(1, 0, 0, MultiSampleItem.ItemType.Blank, "").ReplicateCount);
			Assert.Equal(1, info.Replicate);
			// The vector is kept as the same instance, not cloned.
			Assert.Same(vector, info.DataVector);
		}
	}

	public class KineticsTests
	{
		[Fact]
		public void StageCloneKeepsTheTimingSettings()
		{
			UVKineticsStage stage = new UVKineticsStage { InitialDelay = 1.5f, IntervalTime = 2, Duration = 60, NumberOfIntervals = 30, MeasurementNumber = 3, Paused = true };
			UVKineticsStage clone = (UVKineticsStage)stage.Clone();

			// All six timing and state values survive the clone.
			Assert.Equal((1.5f, 2f, 60f, 30, 3, true),
				(clone.InitialDelay, clone.IntervalTime, clone.Duration, clone.NumberOfIntervals, clone.MeasurementNumber, clone.Paused));
		}

		[Fact]
		public void EventCloneCarriesTheProgressAndTheSameSample()
		{
			UVKineticsProgressEvent progress = new UVKineticsProgressEvent
			{
				StageStartTime = new DateTime(2026, 3, 4, 5, 6, 7),
				Index = 7,
				HeaterTemperature = 37.5,
				Sample = new DataVector(new double[] { 0.2 })
			};
			UVKineticsProgressEvent clone = (UVKineticsProgressEvent)progress.Clone();

			Assert.Equal((progress.StageStartTime, 7, 37.5), (clone.StageStartTime, clone.Index, clone.HeaterTemperature));
			// The clone shares the source's Sample vector instead of copying it.
			Assert.Same(progress.Sample, clone.Sample);
		}
	}
}
