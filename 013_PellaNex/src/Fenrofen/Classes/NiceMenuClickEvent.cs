/*
 * Declares a click handler signature taking a sender and plain EventArgs.
 */
using System;

namespace Fenrofen.Classes
{
    public delegate void NiceMenuClickEvent(object sender, EventArgs e);
}
