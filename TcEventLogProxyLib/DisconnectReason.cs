/*
 * Reasons given to OnDisconnect, numbered 1 for DR_USER through 5 for DR_TIMEOUT.
 */
namespace TcEventLogProxyLib
{
    public enum DisconnectReason
    {
        DR_USER = 1,
        DR_CLIENTSHUTDOWN,
        DR_SERVERSHUTDOWN,
        DR_QUEUEOVERFLOW,
        DR_TIMEOUT
    }
}
