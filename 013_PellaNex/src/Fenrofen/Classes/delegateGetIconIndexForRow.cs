/*
 * Callback signature that maps a row number to an icon index.
 */
namespace Fenrofen.Classes
{
    public delegate int delegateGetIconIndexForRow(int row);
}
