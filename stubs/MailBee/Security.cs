// Stand-in for MailBee.Security (MailBee.NET): the SSL start-up modes the IMAP and POP3 sources set.
namespace MailBee.Security
{
    /// <summary>
    /// OnConnect: TLS from the start (imaps, pop3s); Manual: a plain connection.
    /// </summary>
    public enum SslStartupMode
    {
        OnConnect,
        Manual
    }
}
