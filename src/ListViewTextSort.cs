/*
 * Sorts ListView rows by the text of one subitem column, for use as an IComparer. Compare reads
 * the column text from both items and compares it directly when either value is empty. Otherwise
 * it calls the virtual OnCompare, then negates the result for descending order.
 * ListViewDurationSort overrides OnCompare to pad short time strings and compare them as whole
 * seconds, falling back to case-insensitive text comparison if parsing fails.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Vision.Client
{
	public class ListViewTextSort : IComparer 
	{
		protected int		m_column;
		protected bool		m_ascending;

		public ListViewTextSort(int sortColumn, bool ascending ) 
		{
			m_column = sortColumn;
			m_ascending = ascending;
		}

		public virtual int Compare(object lhs, object rhs)
		{
			ListViewItem lhsItem = lhs as ListViewItem;
			ListViewItem rhsItem = rhs as ListViewItem;

			// Arguments that are not ListViewItems compare as equal.
			if( lhsItem == null || rhsItem == null)
				return 0;

			ListViewItem.ListViewSubItemCollection lhsSubItems = lhsItem.SubItems;
			ListViewItem.ListViewSubItemCollection rhsSubItems = rhsItem.SubItems;

			// Rows with no subitem at the sort column are treated as empty text.
			string lhsValue = lhsSubItems.Count > m_column ? lhsSubItems[ m_column ].Text : string.Empty;
			string rhsValue = rhsSubItems.Count > m_column ? rhsSubItems[ m_column ].Text : string.Empty;

			int nCompare = 0;

			// Empty values never reach OnCompare, so an empty cell sorts before any non-empty one
			// by ordinary string ordering.
			if (lhsValue.Length == 0 || rhsValue.Length == 0)
			{
				nCompare = lhsValue.CompareTo(rhsValue);
			}
			else
			{
				nCompare = OnCompare(lhsValue, rhsValue);
			}

			if( !m_ascending )
				nCompare = -nCompare;

			return nCompare;
		}

		protected virtual int OnCompare(string lhs, string rhs)
		{
			return string.Compare( lhs, rhs );
		}
	}

	public class ListViewDurationSort : ListViewTextSort
	{
		public ListViewDurationSort(int sortColumn, bool ascending ) : base( sortColumn, ascending)
		{
		}

		protected override int OnCompare(string lhs, string rhs)
		{
			try
			{
				string left = lhs.Trim();

				// Padding gives the value an hours field, e.g. "5" becomes "00:00:5" (5 seconds),
				// "1:30" becomes "00:01:30" and "12:30" becomes "00:12:30".
				if (left.Length == 0)
					left = "00:00:00";
				else if (left.Length < 4)
				{
					if (left[0] != ':')
						left = ":" + left;

					left = "00:00" + left;
				}
				else if (left.Length < 5)
					left = "00:0" + left;
				else if (left.Length < 6)
					left = "00:" + left;

				TimeSpan lhsTime = TimeSpan.Parse(left);
				int nlhs = System.Convert.ToInt32(lhsTime.TotalSeconds);
				
				string right = rhs.Trim();

				if (right.Length == 0)
					right = "00:00:00";
				else if (right.Length < 4)
				{
					if (right[0] != ':')
						right = ":" + right;

					right = "00:00" + right;
				}
				else if (right.Length < 5)
					right = "00:0" + right;
				else if (right.Length < 6)
					right = "00:" + right;

				TimeSpan rhsTime = TimeSpan.Parse(right);
				int nrhs = System.Convert.ToInt32(rhsTime.TotalSeconds);

				return nlhs - nrhs;
			}
			catch {}
				
			// Reached when parsing or conversion throws.
			return string.Compare(lhs,rhs,true);
		}
	}
}
