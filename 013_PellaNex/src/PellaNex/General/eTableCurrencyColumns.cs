/*
 * Currency table column positions, from ISOcode at 0 to CurrencySymbol at 3.
 */
namespace PellaNex.General
{
    internal enum ETableCurrencyColumns
    {
        ISOcode,
        CountryCode,
        fullNamePlusIso,
        CurrencySymbol,
    }
}
