/*
 * Hotel table columns: name comes first at 0 and id second at 1.
 */
namespace PellaNex.General
{
    internal enum ETableHotelsColumns
    {
        HotelName,
        HotelId,
    }
}
