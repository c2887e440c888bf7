/*
 * Loads the UVCollectParameters assembly and creates every class marked with
 * RobsonPluginAttribute, so that plug-ins register their parameter objects in one shared
 * HostAppContext. It then overrides the registered collect status from the command line, runs each
 * non-abstract command type found in the assembly, and prints every registered object's report
 * items and saved XML. Initialization has to come first, because the status lookup and the
 * commands depend on what the plug-ins registered.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using CommandInterfaces;
using ParamObj;
using RobsonDefines;
using UVCollectParameters;

namespace Example
{
	/// <summary>
	/// Does the host's part: loads the plug-in, fills the collect status from the arguments
	/// (user name, pathlength in mm), runs the commands and prints what is registered.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			// ResultContext must not be null, because the commands return false without one.
			HostAppContext context = new HostAppContext { ResultContext = new object() };
			Type[] types = Assembly.Load("UVCollectParameters").GetTypes();

			foreach (Type type in types.Where(t => t.IsDefined(typeof(RobsonPluginAttribute))))
			{
				(Activator.CreateInstance(type) as IPlugInInitializeInterface)?.InitializeBeforeSystemRunning(context);
			}

			// Throws if no plug-in registered "CollectStatus" or if it is not a UVCollectStatus.
			UVCollectStatus status = (UVCollectStatus)context.AppParameterList["CollectStatus"];
			if (args.Length > 0)
			{
				status.Username = args[0];
			}
			if (args.Length > 1)
			{
				// Invariant culture makes "1.5" parse the same on any system locale. Text that is
				// not a number throws.
				status.EffectivePathlength = double.Parse(args[1], CultureInfo.InvariantCulture);
			}

			foreach (Type type in types.Where(t => !t.IsAbstract && typeof(ICommandInterface).IsAssignableFrom(t)))
			{
				ICommandInterface command = (ICommandInterface)Activator.CreateInstance(type);
				Console.WriteLine("{0}: {1}", command.Description, command.Run(RunModes.Normal, context));
			}

			foreach (var entry in context.AppParameterList)
			{
				// Every registered value must be a ParamObject, or this cast throws.
				ParamObject parameters = (ParamObject)entry.Value;
				Console.WriteLine();
				Console.WriteLine(entry.Key);
				for (int i = 0; i < parameters.GetReportParamCount(); i++)
				{
					Console.WriteLine("  {0}: {1}", parameters.GetReportParamDescription(i), parameters.GetReportParamValue(i));
				}
				Console.WriteLine("  " + parameters.SaveObject(new XmlDocument()).OuterXml);
			}
		}
	}
}
