/*
 * Holds the schema version number as an enum constant, currently 2.
 */
namespace Fenrofen.BussinessEntity
{
    public enum eCurrentSchemaVersion
    {
        CurrentVersion = 2
    }
}
