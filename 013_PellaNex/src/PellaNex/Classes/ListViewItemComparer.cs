/*
 * Two IComparer implementations sort ListView rows by one column index given at construction,
 * defaulting to the first. ListViewItemComparer orders the column text ascending with
 * String.Compare, and ListViewDateCoparer parses the text as dates and orders newest first. Both
 * put a row whose subitem is null before rows that have one.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PellaNex.Classes
{
    class ListViewItemComparer : IComparer
    {
        private int col;
        public ListViewItemComparer()
        {
            col = 0;
        }
        public ListViewItemComparer(int column)
        {
            col = column;
        }
        public int Compare(object x, object y)
        {
            // String.Compare of an empty and a non-empty string gives a negative value, its
            // reverse a positive one, and two empties zero; these stand in for -1, 1 and 0.
            if (((ListViewItem)x).SubItems[col] == null && ((ListViewItem)y).SubItems[col] != null)
            {
                return String.Compare("", "a");
            }
            if (((ListViewItem)x).SubItems[col] != null && ((ListViewItem)y).SubItems[col] == null)
            {
                return String.Compare("a", "");
            }
            if (((ListViewItem)x).SubItems[col] == null && ((ListViewItem)y).SubItems[col] == null)
            {
                return String.Compare("", "");
            }
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
    }

    class ListViewDateCoparer : IComparer
    {
        private int col;
        public ListViewDateCoparer()
        {
            col = 0;
        }
        public ListViewDateCoparer(int column)
        {
            col = column;
        }
        public int Compare(object x, object y)
        {
            if (((ListViewItem)x).SubItems[col] == null && ((ListViewItem)y).SubItems[col] != null)
            {
                return String.Compare("", "a");
            }
            if (((ListViewItem)x).SubItems[col] != null && ((ListViewItem)y).SubItems[col] == null)
            {
                return String.Compare("a", "");
            }
            if (((ListViewItem)x).SubItems[col] == null && ((ListViewItem)y).SubItems[col] == null)
            {
                return String.Compare("", "");
            }
            // Text that fails to parse keeps DateTime.Now, read when this comparison runs, so such
            // cells sort as if dated at the moment of comparison.
            DateTime x1 = DateTime.Now;DateTime x2=DateTime.Now;
                try
                {
                    x1 = Convert.ToDateTime(((ListViewItem)x).SubItems[col].Text);
                }
                catch
                {
                }
                try
                {
                    x2 = Convert.ToDateTime(((ListViewItem)y).SubItems[col].Text);
                }
                catch
                {
                }

            // The arguments are swapped, so a later date sorts before an earlier one.
            return DateTime.Compare(x2, x1);
        }
    }
}
