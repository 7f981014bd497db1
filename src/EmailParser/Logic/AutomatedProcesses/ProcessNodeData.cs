namespace EmailParser.Logic.AutomatedProcesses
{
    /// <summary>
    /// Markers of the part of an ODBC statement the settings page checks for '*' wildcards: from
    /// the WHERE keyword to the end of the statement.
    /// </summary>
    public static class ProcessNodeData
    {
        public const string SQL_EXECUTE_ONCE_PER_MESSAGE_WHERE_CLAUSE = "WHERE";
        public const string SQL_EXECUTE_ONCE_PER_MESSAGE_END_MARKER = ";";
    }
}
