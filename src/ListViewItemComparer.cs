/*
 * Orders ListView rows by the text of one column (0 unless given) with String.Compare. The result
 * is negated for Descending and forced to 0 for None, so the owning list's Sorting property sets
 * the direction.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace StudyTimer
{
	internal class ListViewItemComparer : IComparer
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
			int returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);

			// Determine whether the sort order is descending
			SortOrder order = ((ListViewItem)x).ListView.Sorting;
			if ( order == SortOrder.Descending )
				returnVal *= -1;
			else if( order == SortOrder.None )
				returnVal = 0;

			return returnVal;
		}
	}
}
