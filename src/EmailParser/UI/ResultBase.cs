namespace EmailParser.UI
{
    /// <summary>
    /// Base of the result types (BooleanResult).
    /// </summary>
    internal abstract class ResultBase
    {
    }
}
