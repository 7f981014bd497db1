namespace EmailParser.Logic.AutomatedProcesses
{
    public partial class AutomatedProcessImportFilesUI
    {
        /// <summary>
        /// Gets or sets the process.
        /// </summary>
        /// <value>The process.</value>
        public AutomatedProcessImportFiles Process { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [generate master merge format].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [generate master merge format]; otherwise, <c>false</c>.
        /// </value>
        private bool GenerateMasterMergeFormat { get; set; }
    }
}
