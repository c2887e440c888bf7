// Stand-in for the host application's framework (CommandInterfaces): the host is not here and is not rebuilt.
using System.Collections.Generic;

namespace CommandInterfaces
{
	/// <summary>
	/// What the host hands its plug-ins and commands.
	/// </summary>
	public interface IAppContext
	{
		Dictionary<string, object> AppParameterList { get; }

		object ResultContext { get; }
	}

	/// <summary>
	/// The host's application context.
	/// </summary>
	public class HostAppContext : IAppContext
	{
		private readonly Dictionary<string, object> m_AppParameterList = new Dictionary<string, object>();

		public Dictionary<string, object> AppParameterList
		{
			get { return m_AppParameterList; }
		}

		public object ResultContext { get; set; }
	}

	public interface IPlugInInitializeInterface
	{
		void InitializeBeforeSystemRunning(object ContextObject);

		void InitializeAfterSystemRunning(object ContextObject);

		void ShutDownWhileSystemRunning(object ContextObject);

		void ShutDownAfterSystemStopped(object ContextObject);
	}

	public enum RunModes
	{
		Normal
	}

	public interface ICommandInterface
	{
		string Description { get; }

		bool IsEditable { get; }

		ICommandInterface CreateNewObject();

		bool Run(RunModes mode, IAppContext appContext);
	}
}
