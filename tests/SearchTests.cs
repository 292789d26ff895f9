/*
 * Checks the search both through Settings.Search and through MainForm. TwoLists builds lists A and
 * B with three good entries and one line of only three fields, checks both, and picks the first
 * source. The direct tests pass a progress callback whose return value decides whether the search
 * stops. They read the matches from Settings.ih.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SearchTests
{
    private static readonly string FirstSource = LookupTables.TailPairs[0].First;

    private static AppState TwoLists()
    {
        AppState state = TestSupport.Fresh();
        // A holds Red Guitar (id 1, 12-01) and Blue Piano (id 2, 12-03, notes "red"). B holds Red
        // Bicycle (id 3, 12-02) and a short line that never shows up as a result.
        state.Records.Add(new TextPair("A", TestSupport.MakeList("1",
            TestSupport.Entry("Red Guitar", "1", "2026-12-01 09:30", "", "a1"),
            TestSupport.Entry("Blue Piano", "2", "2026-12-03 10:00", "red", "a2"))));
        state.Records.Add(new TextPair("B", TestSupport.MakeList("1",
            TestSupport.Entry("Red Bicycle", "3", "2026-12-02 08:00", "", "b1"),
            "too\tfew\tfields")));
        state.Settings.hv.AddRange(new[] { "A", "B" });
        state.Settings.hz = FirstSource;
        return state;
    }

    private static List<string> Names(MainForm form)
    {
        return TestSupport.Get<ListView>(form, "resultsListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
    }

    [Fact]
    public void SearchButtonShowsTheMatchesOfEveryCheckedListNewestFirst()
    {
        TwoLists();
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            TestSupport.Get<TextBox>(form, "searchTextBox").Text = "red";
            TestSupport.Raise(form, "OnSearchClick");

            // Newest first puts Bicycle (12-02) before Guitar (12-01); Blue Piano, whose "red" is
            // only in its notes, is expected to stay out.
            Assert.Equal(new[] { "Red Bicycle", "Red Guitar" }, Names(form));
            Assert.Equal("2", TestSupport.Get<TextBox>(form, "countTextBox").Text);
        }
    }

    [Fact]
    public void ColumnClickSortsAndASecondClickReverses()
    {
        TwoLists();
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            TestSupport.Raise(form, "OnSearchClick");
            Assert.Equal(new[] { "Blue Piano", "Red Bicycle", "Red Guitar" }, Names(form));

            // The expected order after clicking column 1 follows ids 1, 2, 3, and a second click
            // on the same column reverses it.
            TestSupport.Call(form, "OnColumnClick", null, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Red Guitar", "Blue Piano", "Red Bicycle" }, Names(form));
            TestSupport.Call(form, "OnColumnClick", null, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Red Bicycle", "Blue Piano", "Red Guitar" }, Names(form));
        }
    }

    [Fact]
    public void TimerSearchRunsOnlyWhenAutomaticSearchIsOn()
    {
        AppState state = TwoLists();
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            // With ig false StartSearch leaves the list empty; with ig true the empty text matches
            // all three entries.
            form.StartSearch();
            Assert.Empty(Names(form));

            state.Settings.ig = true;
            form.StartSearch();
            Assert.Equal(3, Names(form).Count);
        }
    }

    [Theory]
    [InlineData("red", true, false, false, false, "Red Guitar|Red Bicycle")]
    [InlineData("red", false, false, false, false, "Red Guitar|Blue Piano|Red Bicycle")]
    [InlineData("Red", false, true, false, false, "Red Guitar|Red Bicycle")]
    [InlineData("guitar piano", true, false, true, false, "Red Guitar|Blue Piano")]
    [InlineData("guitar red", true, false, false, false, "Red Guitar")]
    [InlineData("guitar red", true, false, false, true, "")]
    [InlineData("red guitar", true, false, false, true, "Red Guitar")]
    public void TextRules(string text, bool namesOnly, bool caseSensitive, bool anyWord, bool phrase, string expected)
    {
        AppSettings settings = TwoLists().Settings;
        settings.hx = text;
        settings.id = namesOnly;
        settings.ie = caseSensitive;
        settings.il = anyWord;
        // im is true only when neither of the other two modes is, so exactly one of il, im and io
        // holds. All words match in any order, so "guitar red" finds Red Guitar, but as a phrase
        // only "red guitar" does.
        settings.im = !anyWord && !phrase;
        settings.io = phrase;

        settings.Search((value, count) => false);

        // ih keeps list and file order, not date order: Guitar, Piano, then Bicycle.
        Assert.Equal(expected, string.Join("|", settings.ih.Select(r => r.Name)));
    }

    [Fact]
    public void IdRangeKeepsWholeNumbersWithinItAndAnyOtherId()
    {
        AppState state = TestSupport.Fresh();
        state.Records.Add(new TextPair("A", TestSupport.MakeList("1",
            TestSupport.Entry("low", "5", "2026-12-01", "", "1"),
            TestSupport.Entry("in", "50", "2026-12-01", "", "2"),
            TestSupport.Entry("high", "500", "2026-12-01", "", "3"),
            TestSupport.Entry("word", "n/a", "2026-12-01", "", "4"))));
        state.Settings.hv.Add("A");
        state.Settings.hz = FirstSource;
        // With a range of 10 to 99, ids 5 and 500 are dropped and 50 is kept; "n/a", not a whole
        // number, is kept too.
        state.Settings.ia = 10;
        state.Settings.ib = 99;

        state.Settings.Search((value, count) => false);

        Assert.Equal(new[] { "in", "word" }, state.Settings.ih.Select(r => r.Name));
    }

    [Fact]
    public void UnreadableListIsSkippedAndProgressEndsFull()
    {
        AppState state = TwoLists();
        state.Settings.hv.Insert(0, "missing");
        state.Records.Add(new TextPair("missing", "/nonexistent/folder/"));
        List<int> values = new List<int>();

        state.Settings.Search((value, count) => { values.Add(value); return false; });

        // Three checked lists give thirds of 200 rounded down, and the missing list still reports
        // its step.
        Assert.Equal(new[] { 66, 133, 200 }, values);
        Assert.Equal(3, state.Settings.ih.Count);
    }

    [Fact]
    public void TrueFromTheCallbackStopsTheSearch()
    {
        AppSettings settings = TwoLists().Settings;

        // Returning true stops the search after list A, so only A's two entries remain.
        settings.Search((value, count) => true);

        Assert.Equal(new[] { "Red Guitar", "Blue Piano" }, settings.ih.Select(r => r.Name));
    }

    [Fact]
    public void BrowserAddressIsTheFirstCheckedListWithTheSourceTail()
    {
        AppState state = TwoLists();
        // The address is list A's folder plus the chosen source's tail "1"; with no checked list
        // it is the empty string.
        Assert.Equal(state.Records[0].Second + "1", state.Settings.FirstListAddress());

        state.Settings.hv.Clear();
        Assert.Equal(string.Empty, state.Settings.FirstListAddress());
    }

    [Fact]
    public void ListsEditedInSettingsRefillTheListsBox()
    {
        TestSupport.Fresh();
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            TestSupport.OnDialog<SettingsForm>(dialog =>
            {
                // OK replaces Records with the grid rows, so Single finds C alone, and the form
                // refills its lists box.
                TestSupport.Get<DataGridView>(dialog, "listsGridView").Rows.Add("C", "/lists/c/");
                TestSupport.Raise(dialog, "OkButton_Click");
            });
            TestSupport.Raise(form, "OnSettingsPageOneClick");

            Assert.Equal("/lists/c/", AppState.GetInstance().Records.Single().Second);
            Assert.Equal("C", TestSupport.Get<CheckedListBox>(form, "listsCheckedListBox").Items[0]);
        }
    }
}
