/*
 * Callback signature that returns a System.Drawing.Color for a given row.
 */
using System.Drawing;

namespace Fenrofen.Classes
{
    public delegate Color delegateGetRowBackgroundColor(int row);
}
