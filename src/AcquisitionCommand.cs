/*
 * Defines a non-editable command whose Execute only checks that the app context and its result
 * context exist, reporting success when both do.
 */
using System;
using System.Linq;

namespace UVCollectParameters
{
    public class AcquisitionCommand : BaseCommandObject.BaseCommandObj
    {
        public AcquisitionCommand()
        {
            m_Description = "Acqusition command";
            m_IsEditable = false; // Can't build a command from the GUI
        }

        public override CommandInterfaces.ICommandInterface CreateNewObject()
        {
            return new UVCollectParameters.AcquisitionCommand();
        }

        protected override bool Execute(CommandInterfaces.RunModes mode, CommandInterfaces.IAppContext AppContext)
        {
            bool success = false;

            // Both references must be non-null for success; the run mode is not consulted.
            if (AppContext != null && AppContext.ResultContext != null)
            {
                success = true;
            }
            return success;
        }
    }
}
