/*
 * Placeholder automated process: running it does nothing and reports success.
 */
using System;
using System.Collections.Generic;

namespace EmailParser.Logic.AutomatedProcesses
{
    [Serializable]
    public class AutomatedProcessAccess : AutomatedProcessBase
    {
        #region Constructor

        public AutomatedProcessAccess()
        {

        }
        #endregion
        #region Functions
        #region Public Overrides
        public override bool ExecuteProcess(ProcessContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty list, so this process offers no action names.
        /// </summary>
        public override List<string> get_available_actions_list()
        {
            return new List<string>();
        }
        #endregion
        #endregion

    }

}
