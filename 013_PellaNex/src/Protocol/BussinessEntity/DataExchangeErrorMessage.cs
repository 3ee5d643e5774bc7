/*
 * Error codes 1, 2 and 4 each occupy a separate single bit.
 */
namespace Protocol.BussinessEntity
{
    public enum DataExchangeErrorMessage
    {
        eDataCorrupted = 1,
        eVersionUnknown = 2,
        eOpcodeUnknown = 4,
    }
}
