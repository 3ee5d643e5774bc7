/*
 * Activation response field positions, from INIT at 0 to MESSAGES at 7.
 */
namespace Protocol.BussinessEntity
{
    internal enum OnlineActivationResponseVars
    {
        INIT,
        VERSION,
        CODE,
        KEY,
        ACKTOKEN,
        DAYS,
        CREDITS,
        MESSAGES
    }
}
