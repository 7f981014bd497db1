namespace MailParser
{
	/// <summary>
	/// Separator and escaping of the serialized property text: values end with a backtick, and a
	/// backtick inside a value is written after a tilde (ManagedPropertyCollection.Split).
	/// </summary>
	internal static class HPParser
	{
		internal const string TOKEN_OPEN = "`";

		internal static string Escape( string value )
		{
			return value.Replace( "`" , "~`" );
		}

		internal static string Unescape( string value )
		{
			return value.Replace( "~`" , "`" );
		}
	}

	internal static class Tokens
	{
		// Written for an empty value; one character, as MemBShift.Write compares it with
		// one-character values.
		internal const string TOKEN_EMPTY = "^";
	}
}
