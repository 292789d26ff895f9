/*
 * Compares two list view rows by the text of the column set with SetColumn, in the direction set
 * with SetOrder.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Sorts the results by the texts of one column, as dates when both texts are dates.
/// </summary>
public sealed class ColumnSorter : IComparer
{
    private int column;
    private SortOrder order = SortOrder.None;

    public void SetColumn(int column)
    {
        this.column = column;
    }

    public void SetOrder(SortOrder order)
    {
        this.order = order;
    }

    public int GetColumn()
    {
        return this.column;
    }

    public SortOrder GetOrder()
    {
        return this.order;
    }

    public int Compare(object x, object y)
    {
        string a = ((ListViewItem)x).SubItems[this.column].Text;
        string b = ((ListViewItem)y).SubItems[this.column].Text;
        DateTime first;
        DateTime second;
        // Texts compare as dates only when both of them parse as dates; otherwise both compare as
        // text in the current culture.
        int result = DateTime.TryParse(a, out first) && DateTime.TryParse(b, out second)
            ? DateTime.Compare(first, second)
            : string.Compare(a, b, StringComparison.CurrentCulture);
        // Descending negates the result, and None makes every pair compare equal.
        if (this.order == SortOrder.Descending)
        {
            return -result;
        }

        return this.order == SortOrder.Ascending ? result : 0;
    }
}
