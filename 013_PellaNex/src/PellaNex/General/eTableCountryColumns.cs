/*
 * Country table column positions: code 0, name 1.
 */
namespace PellaNex.General
{
    internal enum ETableCountryColumns
    {
        CountryCode,
        CountryName,
    }
}
