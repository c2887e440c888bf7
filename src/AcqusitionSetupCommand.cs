/*
 * Defines a non-editable setup command that does no work in Execute beyond confirming that an app
 * context with a result context is present.
 */
using System;
using System.Linq;

namespace UVCollectParameters
{
    public class AcqusitionSetupCommand : BaseCommandObject.BaseCommandObj
    {
        public AcqusitionSetupCommand() 
        {
            m_Description = "Acqusition setup command";
            m_IsEditable = false; // Can't build a command from the GUI
        }

        public override CommandInterfaces.ICommandInterface CreateNewObject()
        {
            return new UVCollectParameters.AcqusitionSetupCommand();
        }

        protected override bool Execute(CommandInterfaces.RunModes mode, CommandInterfaces.IAppContext AppContext)
        {
            bool success = false;

            // Returns true only when both references exist; the mode argument is ignored, so every
            // run mode behaves alike.
            if (AppContext != null && AppContext.ResultContext != null)
            {
                success = true;
            }
            return success;
        }
    }
}
