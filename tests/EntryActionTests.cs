/*
 * Exercises MainForm's row commands: marks, comments, link finding, font size, export and the
 * detail window. Pages writes one list of three entries whose Category fields point at page files.
 * Searched shows a form and runs a search to fill the rows. Select makes one row the selection
 * that the row handlers read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class EntryActionTests
{
    /// <summary>
    /// These are the expected Path values of a marked FileEntry; a mark on a commented row carries
    /// both joined.
    /// </summary>
    private static readonly string Yellow = StringTable.xg(-772125896);
    private static readonly string Comment = StringTable.xg(-772125904);

    /// <summary>Three entries, newest first in the view; each Category is a page file.</summary>
    private static string[] Pages(params string[] contents)
    {
        // Dates run 2026-12-03, -02, -01 for i = 0, 1, 2, so "first" is newest and sits in row 0,
        // "second" in row 1 and "third" in row 2. Ids are 1 to 3, and any page without given
        // contents is written empty.
        AppState state = TestSupport.Fresh();
        string folder = TestSupport.MakeList("1");
        string[] names = { "first", "second", "third" };
        string[] pages = new string[3];
        List<string> lines = new List<string>();
        for (int i = 0; i < 3; i++)
        {
            pages[i] = folder + "page" + i + ".html";
            File.WriteAllText(pages[i], i < contents.Length ? contents[i] : string.Empty);
            lines.Add(TestSupport.Entry(names[i], (i + 1).ToString(), "2026-12-0" + (3 - i), "", pages[i]));
        }

        File.WriteAllLines(folder + "1", lines);
        state.Records.Add(new TextPair("A", folder));
        state.Settings.hv.Add("A");
        state.Settings.hz = LookupTables.TailPairs[0].First;
        return pages;
    }

    private static MainForm Searched()
    {
        MainForm form = TestSupport.NewMainForm();
        form.Show();
        TestSupport.Raise(form, "OnSearchClick");
        return form;
    }

    private static ListView Select(MainForm form, int row)
    {
        ListView view = TestSupport.Get<ListView>(form, "resultsListView");
        // Clearing first leaves exactly one row selected, since setting Selected only adds to the
        // selection.
        view.SelectedIndices.Clear();
        view.Items[row].Selected = true;
        return view;
    }

    [Fact]
    public void MarksComeBackAfterANewSearchAndClearRemovesThem()
    {
        Pages();
        using (MainForm form = Searched())
        {
            Select(form, 0);
            TestSupport.Raise(form, "OnYellowMarkClick");
            Select(form, 1);
            TestSupport.Raise(form, "OnGrayMarkClick");
            TestSupport.Raise(form, "OnSearchClick");

            ListView view = TestSupport.Get<ListView>(form, "resultsListView");
            Assert.Equal(Color.Yellow, view.Items[0].BackColor);
            Assert.Equal(Color.DarkGray, view.Items[1].BackColor);

            Select(form, 0);
            TestSupport.Raise(form, "OnClearMarkClick");
            TestSupport.Raise(form, "OnSearchClick");
            Assert.NotEqual(Color.Yellow, view.Items[0].BackColor);
            Assert.Single(AppState.GetInstance().Session.uy);
        }
    }

    [Fact]
    public void CommentsMarkTheRowRedAndAMarkKeepsTheCommentSuffix()
    {
        Pages();
        using (MainForm form = Searched())
        {
            Select(form, 1);
            TestSupport.Raise(form, "OnYellowMarkClick");
            // foreach gives each iteration a fresh row variable, so each armed viewer writes "note
            // 0" and then "note 1".
            foreach (int row in new[] { 0, 1 })
            {
                Select(form, row);
                TestSupport.OnDialog<TextViewerForm>(viewer =>
                {
                    TestSupport.Get<TextBox>(viewer, "linesTextBox").Text = "note " + row;
                    TestSupport.Raise(viewer, "OkButton_Click");
                });
                TestSupport.Raise(form, "OnEditCommentsClick");
            }

            Select(form, 0);
            TestSupport.Raise(form, "OnYellowMarkClick");
            TestSupport.Raise(form, "OnSearchClick");

            List<FileEntry> marks = AppState.GetInstance().Session.uy;
            // The expected order follows when each entry was first made: row 1's from its mark,
            // then row 0's from its comment. Both end with the same Path whichever came first, the
            // mark or the comment.
            Assert.Equal(new[] { Yellow + Comment, Yellow + Comment }, marks.Select(m => m.Path));
            Assert.Equal(new[] { "note 1", "note 0" }, marks.Select(m => m.Tags.Single()));
            ListView view = TestSupport.Get<ListView>(form, "resultsListView");
            Assert.Equal(Color.Red, view.Items[0].ForeColor);
            Assert.Equal(Color.Yellow, view.Items[0].BackColor);
        }
    }

    [Fact]
    public void FindLinksListsTheDistinctMatchesOfTheMarkedPagesAndPassesOverAnUnreadableOne()
    {
        // Page 1 holds one token three times in two casings; page 2 is never marked.
        string[] pages = Pages("unreadable", "a xg:4d b XG:4D c xg:4d", "31 only here");
        using (MainForm form = Searched())
        {
            string report = null;
            string message = null;
            // With nothing marked, a box captioned StringTable.xg(-772128173) is expected instead
            // of a report.
            TestSupport.OnDialog<Form>(box => { message = box.Text; box.Close(); });
            TestSupport.Raise(form, "OnFindLinksClick");
            Assert.Equal(StringTable.xg(-772128173), message);

            foreach (int row in new[] { 0, 1 })
            {
                Select(form, row);
                TestSupport.Raise(form, "OnYellowMarkClick");
            }

            // Page 0 is deleted after marking and is expected to be passed over. The report then
            // comes from page 1 alone, with the repeated lowercase match listed once and the
            // uppercase one kept apart.
            File.Delete(pages[0]);
            TestSupport.OnDialog<ReportForm>(dialog => { report = dialog.reportTextBox.Text; dialog.Close(); });
            TestSupport.Raise(form, "OnFindLinksClick");

            Assert.Equal(new[] { "xg:4d", "XG:4D" }, report.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
        }
    }

    [Fact]
    public void FontGrowsAndShrinksByAPointAndTheSessionFollows()
    {
        Pages();
        using (MainForm form = Searched())
        {
            TestSupport.Raise(form, "OnEnlargeFontClick");
            TestSupport.Raise(form, "OnEnlargeFontClick");
            TestSupport.Raise(form, "OnShrinkFontClick");

            // Two steps up and one down give 9 points, so each step is one point from a start of
            // 8; Session.ux records the same size.
            Assert.Equal(9f, TestSupport.Get<ListView>(form, "resultsListView").Font.SizeInPoints);
            Assert.Equal(9, AppState.GetInstance().Session.ux);
        }
    }

    [Fact]
    public void ExportWritesALinePerRowWithColumnsZeroToFiveWrapped()
    {
        Pages();
        string file = Path.Combine(Path.GetTempPath(), "export-" + System.Guid.NewGuid().ToString("N") + ".txt");
        using (MainForm form = Searched())
        {
            // The save dialog is met as the top modal form; its second ComboBox takes the path,
            // and Save writes the file.
            TestSupport.OnDialog<Form>(dialog =>
            {
                List<Control> controls = dialog.Controls.Cast<Control>().ToList();
                controls.OfType<ComboBox>().ElementAt(1).Text = file;
                controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            TestSupport.Raise(form, "OnExportClick");
        }

        string[] lines = File.ReadAllLines(file);
        File.Delete(file);
        string wrap = StringTable.xg(-772125532);
        Assert.Equal(3, lines.Length);
        Assert.StartsWith(wrap + "first" + wrap + wrap + StringTable.xg(-772119445) + "1" + wrap, lines[0]);
        // Twelve wrap strings per line make six columns, each wrapped on both sides. Column 0 is
        // the name, and column 1 is StringTable.xg(-772119445) followed by the id.
        Assert.Equal(12, lines[0].Split(new[] { wrap }, System.StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void LeftClickOpensTheEntryInDetailFormWhenTheSessionAsksForIt()
    {
        string[] pages = Pages();
        // This session flag, set before the search, makes a left-button release open DetailForm
        // outside a modal loop, so the test finds it in OpenForms and closes it by hand.
        AppState.GetInstance().Session.uu = true;
        using (MainForm form = Searched())
        {
            Select(form, 2);
            TestSupport.Call(form, "OnResultsMouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            DetailForm detail = Application.OpenForms.OfType<DetailForm>().Single();
            // Row 2 is "third", whose page file pages[2] becomes the caption.
            Assert.Equal(pages[2], detail.Text);
            detail.Close();
        }
    }
}
