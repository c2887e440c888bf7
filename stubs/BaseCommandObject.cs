// Stand-in for the host application's framework (BaseCommandObject): the host is not here and is not rebuilt.
using CommandInterfaces;

namespace BaseCommandObject
{
	/// <summary>
	/// Base of the commands that the host runs.
	/// </summary>
	public abstract class BaseCommandObj : ICommandInterface
	{
		#region Attributes

		protected string m_Description;
		protected bool m_IsEditable;

		public string Description
		{
			get { return m_Description; }
		}

		public bool IsEditable
		{
			get { return m_IsEditable; }
		}

		#endregion

		#region Commands

		public abstract ICommandInterface CreateNewObject();

		/// <summary>
		/// The host's entry: answers what Execute answers.
		/// </summary>
		public bool Run(RunModes mode, IAppContext appContext)
		{
			return Execute(mode, appContext);
		}

		protected abstract bool Execute(RunModes mode, IAppContext appContext);

		#endregion
	}
}
