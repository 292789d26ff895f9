/*
 * Turns a list view's rows into tab-joined text lines when a document is created, then draws them
 * page by page through the document's PrintPage event, for a preview or a printer. The lines and
 * the index of the next line are fields of this helper, so creating another document replaces the
 * lines the earlier one draws from.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// Prints the rows of a list view, one line per row with its texts separated by tabs.
/// </summary>
public sealed class PrintHelper
{
    private List<string> lines;
    private int next;

    public void PrintPreview(ListView view)
    {
        using (PrintPreviewDialog dialog = new PrintPreviewDialog())
        {
            dialog.Document = this.CreateDocument(view);
            dialog.ShowDialog();
        }
    }

    public void Print(ListView view)
    {
        using (PrintDialog dialog = new PrintDialog())
        {
            dialog.Document = this.CreateDocument(view);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.Document.Print();
            }
        }
    }

    private PrintDocument CreateDocument(ListView view)
    {
        this.lines = new List<string>();
        foreach (ListViewItem item in view.Items)
        {
            List<string> texts = new List<string>();
            foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
            {
                texts.Add(subItem.Text);
            }

            this.lines.Add(string.Join("\t", texts));
        }

        PrintDocument document = new PrintDocument();
        // Restarts at the first line whenever printing begins, so a preview that is rendered
        // again, or later printed, starts from the top.
        document.BeginPrint += (sender, e) => this.next = 0;
        document.PrintPage += this.PrintPage;
        return document;
    }

    private void PrintPage(object sender, PrintPageEventArgs e)
    {
        Font font = SystemFonts.DefaultFont;
        float lineHeight = font.GetHeight(e.Graphics);
        float y = e.MarginBounds.Top;
        // A line is drawn only if it fits wholly inside the margins. For example, a margin height
        // of 900 and a line height of 15 give 60 lines a page, so 130 rows print as 60, 60 and 10.
        while (this.next < this.lines.Count && y + lineHeight <= e.MarginBounds.Bottom)
        {
            e.Graphics.DrawString(this.lines[this.next], font, Brushes.Black, e.MarginBounds.Left, y);
            y += lineHeight;
            this.next++;
        }

        e.HasMorePages = this.next < this.lines.Count;
    }
}
