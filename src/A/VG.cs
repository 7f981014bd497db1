namespace A
{
    /// <summary>
    /// The accessor of the program's hidden strings. The table behind it is not part of this
    /// source, so each id reads as a placeholder that names it: the same text for the same id,
    /// never empty, and usable as a file name, an XML name and a regular expression.
    /// Strings.Get and EncodedStrings.Get are the same accessor (see GlobalUsings.cs).
    /// </summary>
    internal static class VG
    {
        internal static string W(int id)
        {
            return "s" + id;
        }

        internal static string Get(int id) => W(id);
    }
}
