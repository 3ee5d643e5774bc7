namespace Protocol.BussinessEntity
{
    /// <summary>
    /// 0xFFFF keeps the low 16 bits. Every OK_ code fits in them, and every other category sets a
    /// bit above them.
    /// </summary>
    public enum eMasks
    {
        eSamServerOkMask = 0xFFFF
    }
}
