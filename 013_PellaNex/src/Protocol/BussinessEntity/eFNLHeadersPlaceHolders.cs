/*
 * Header field positions 8 to 11, from protocol version to leg count.
 */
namespace Protocol.BussinessEntity
{
    public enum eFNLHeadersPlaceHolders
    {
        Map_Protocol_Version = 8,
        Map_Name = 9,
        Map_Version = 10,
        Num_Of_Leg = 11,
    }
}
