/*
 * Callback signature that reports whether a given row is a header row.
 */
namespace Fenrofen.Classes
{
    public delegate bool delegateIsHeaderRow(int row);
}
