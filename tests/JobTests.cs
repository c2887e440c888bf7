using System.Linq;
using CommandInterfaces;
using DataVectorInterfaces;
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
			foreach (IPlugInInitializeInterface plugIn in new IPlugInInitializeInterface[] { first, new UVCollect(), status })
			{
				plugIn.InitializeBeforeSystemRunning(context);
			}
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
				Assert.True(command.Run(RunModes.Normal, new HostAppContext { ResultContext = new object() }));
				Assert.False(command.Run(RunModes.Normal, new HostAppContext()));
				Assert.False(command.Run(RunModes.Normal, null));
				Assert.IsType(command.GetType(), command.CreateNewObject());
			}
		}
	}

	public class ReportTests
	{
		[Fact]
		public void StatusItemTakesItsAliasedDescriptions()
		{
			UVCollectStatus status = new UVCollectStatus();
			int index = Enumerable.Range(0, status.GetReportParamCount()).Single(i => status.GetReportParamName(i) == "Username");

			Assert.Equal("User name", status.GetReportParamDescription(index));
			Assert.Equal("User name", status.GetReportParamConfigDescription(index));
		}

		[Fact]
		public void TemperatureReportsOneDecimalTextAndNothingForNaN()
		{
			UVSampleTemp temperature = new UVSampleTemp(25.04);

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

			Assert.Equal("ID:4, Type:Sample, DGroup:1, Reps:2, Descr:\"cell\"", item.ToString());
		}

		[Fact]
		public void ReplicatesAreAtLeastOneAndTheVectorIsHeldAsGiven()
		{
			DataVector vector = new DataVector(new double[] { 0.5 });
			MultiSampleInfo info = new MultiSampleInfo(1, -2, 0, MultiSampleItem.ItemType.Blank, vector);

			Assert.Equal(1, new MultiSampleItem(1, 0, 0, MultiSampleItem.ItemType.Blank, "").ReplicateCount);
			Assert.Equal(1, info.Replicate);
			Assert.Same(vector, info.DataVector);
		}
	}
}
