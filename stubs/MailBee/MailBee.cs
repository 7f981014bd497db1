// Stand-in for the MailBee base namespace (MailBee.NET): the types the code names.
namespace MailBee
{
    /// <summary>
    /// Login methods the sources and SMTP senders ask for; the MailKit clients behind the
    /// stand-ins pick the mechanism themselves.
    /// </summary>
    public enum AuthenticationMethods
    {
        Auto,
        Regular,
        SaslAny,
        All
    }

    /// <summary>
    /// Named only through typeof(...).Assembly, for the assembly that holds the MailBee types.
    /// </summary>
    public static class Global
    {
    }
}
