namespace A
{
    /// <summary>
    /// The program's resources (EmailParser.Properties.Resources) under the name the obfuscated
    /// forms use.
    /// </summary>
    internal class NB : EmailParser.Properties.Resources
    {
    }
}
