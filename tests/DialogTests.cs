/*
 * Drives MainForm's dialog commands end to end: saving, resetting and reopening a search, options,
 * the stats and licence boxes, minimized start-up and the tray menu. Each test arms
 * TestSupport.OnDialog before raising the handler that opens a modal dialog. Raise blocks inside
 * that dialog's modal loop until the armed callback closes it. Root sends saved searches into a
 * new temp folder, so file checks see only this test's output.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// Makes a uniquely named temp folder and points the shared Options.RootLocation at it, so any
    /// .jl file a save writes lands in an empty folder.
    /// </summary>
    private static string Root()
    {
        string root = Path.Combine(Path.GetTempPath(), "entrysearch-root-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        AppState.GetInstance().Options.RootLocation = root;
        return root;
    }

    /// <summary>
    /// Clicks the button whose text matches exactly; First throws when the box has no such button,
    /// which fails the test.
    /// </summary>
    private static void Answer(Form box, string button)
    {
        box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
    }

    [Fact]
    public void SavedSearchComesBackAfterAReset()
    {
        AppState state = TestSupport.Fresh();
        string root = Root();
        state.Records.Add(new TextPair("A", "/lists/a/"));
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            state.Settings.hv.Add("A");
            state.Settings.hz = LookupTables.TailPairs[1].First;
            state.Settings.ia = 7;
            state.Settings.il = true;
            state.Settings.im = false;
            state.Settings.hx = "red bike";
            TestSupport.OnDialog<OptionsForm2>(dialog =>
            {
                TestSupport.Get<TextBox>(dialog, "nameTextBox").Text = "mine";
                TestSupport.Raise(dialog, "OkButton_Click");
            });
            TestSupport.Raise(form, "OnOptionsForm2Click");
            Assert.True(File.Exists(Path.Combine(root, "mine.jl")));

            // Because hx is set, reset asks first; No skips saving and is expected to empty hv and
            // the search box.
            TestSupport.OnDialog<Form>(box => Answer(box, "No"));
            TestSupport.Raise(form, "OnResetClick");
            Assert.Empty(state.Settings.hv);
            Assert.Equal(string.Empty, TestSupport.Get<TextBox>(form, "searchTextBox").Text);
            // Reset can also put options back to defaults, as the BoldText check in the next reset
            // test shows, so the temp root is set again before FolderForm lists saved searches.
            state.Options.RootLocation = root;

            TestSupport.OnDialog<FolderForm>(dialog =>
            {
                TestSupport.Get<ListBox>(dialog, "searchesListBox").SelectedItem = "mine";
                TestSupport.Raise(dialog, "OkButton_Click");
            });
            TestSupport.Raise(form, "OnOpenFolderClick");

            AppSettings settings = AppState.GetInstance().Settings;
            Assert.Equal("mine", settings.hw);
            Assert.Equal("red bike", TestSupport.Get<TextBox>(form, "searchTextBox").Text);
            Assert.Equal(new[] { "A" }, settings.hv);
            Assert.Equal(LookupTables.TailPairs[1].First, TestSupport.Get<ListBox>(form, "sourcesListBox").SelectedItem);
            // The saved il true and im false come back as the any-word radio button, ia 7 as the
            // text "7", and hv's "A", the only record, as item 0 checked.
            Assert.True(TestSupport.Get<RadioButton>(form, "anyWordRadioButton").Checked);
            Assert.Equal("7", TestSupport.Get<TextBox>(form, "minTextBox").Text);
            Assert.True(TestSupport.Get<CheckedListBox>(form, "listsCheckedListBox").GetItemChecked(0));
        }
    }

    [Fact]
    public void EmptyNameSavesNothing()
    {
        TestSupport.Fresh();
        string root = Root();
        // The dialog is built but never shown, so OkButton_Click runs at once with an empty name
        // and needs no OnDialog.
        using (OptionsForm2 dialog = new OptionsForm2())
        {
            TestSupport.Raise(dialog, "OkButton_Click");
        }

        Assert.Empty(Directory.GetFiles(root));
        Assert.Equal(string.Empty, AppState.GetInstance().Settings.hw);
    }

    [Fact]
    public void ResetAsksFirstWhenASearchIsSetAndYesOpensTheSaveDialog()
    {
        AppState state = TestSupport.Fresh();
        state.Settings.hx = "kept";
        state.Options.BoldText = true;
        bool saveOpened = false;
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            TestSupport.OnDialog<Form>(box =>
            {
                // Armed inside the outer callback, before Yes is clicked, so its timer is already
                // running when OptionsForm2 starts its own modal loop.
                TestSupport.OnDialog<OptionsForm2>(dialog => { saveOpened = true; dialog.Close(); });
                Answer(box, "Yes");
            });
            TestSupport.Raise(form, "OnResetClick");
            Assert.True(saveOpened);
            Assert.Equal("kept", state.Settings.hx);

            state.Settings.hx = string.Empty;
            // No dialog is armed here: with hx empty, reset is expected not to ask and to turn
            // BoldText off.
            TestSupport.Raise(form, "OnResetClick");
            Assert.False(state.Options.BoldText);
        }
    }

    [Fact]
    public void OptionsAreKeptAndTheirRootLocationIsTheSavedSearchFolder()
    {
        TestSupport.Fresh();
        Assert.Equal(AppDomain.CurrentDomain.BaseDirectory, AppState.SavedSearchFolder());
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            TestSupport.OnDialog<OptionsForm>(dialog =>
            {
                TestSupport.Get<TextBox>(dialog, "rootLocationTextBox").Text = "/no/such/root";
                TestSupport.Get<CheckBox>(dialog, "boldCheckBox").Checked = true;
                TestSupport.Raise(dialog, "OkButton_Click");
            });
            TestSupport.Raise(form, "OnOptionsClick");
            Assert.True(AppState.GetInstance().Options.BoldText);
            Assert.Equal("/no/such/root", AppState.SavedSearchFolder());

            string caption = null;
            TestSupport.OnDialog<Form>(box => { caption = box.Text; box.Close(); });
            TestSupport.Raise(form, "OnOpenFolderClick");
            Assert.Equal(StringTable.xg(-772124788), caption);
        }
    }

    [Fact]
    public void StatsAndLicenceShowTheirFigures()
    {
        AppState state = TestSupport.Fresh();
        state.Records.Add(new TextPair("A", "/a/"));
        state.Records.Add(new TextPair("B", "/b/"));
        state.Settings.hv.Add("B");
        state.Session.uy.Add(new FileEntry());
        using (MainForm form = TestSupport.NewMainForm())
        {
            string stats = null;
            string licence = null;
            TestSupport.OnDialog<StatsForm>(dialog => { stats = TestSupport.Get<Label>(dialog, "countsLabel").Text; dialog.Close(); });
            TestSupport.Raise(form, "OnStatsClick");
            TestSupport.OnDialog<LicenseForm>(dialog => { licence = TestSupport.Get<Label>(dialog, "productLabel").Text; dialog.Close(); });
            TestSupport.Raise(form, "OnLicenseClick");

            Assert.Equal("Lists: 2\nChecked lists: 1\nResults: 0\nMarked entries: 1", stats);
            Assert.Equal("EntrySearch " + typeof(MainForm).Assembly.GetName().Version, licence);
        }
    }

    [Fact]
    public void MinimizedArgumentTakesTheWindowOutOfTheTaskbar()
    {
        TestSupport.Fresh();
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.commandLineArgs = new[] { "EntrySearch.exe", StringTable.xg(-772124694) };
            TestSupport.Raise(form, "OnFormLoad");
            Assert.False(form.ShowInTaskbar);
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
        }
    }

    [Fact]
    public void TrayBringsTheHiddenWindowBackAndItsExitSaves()
    {
        TestSupport.Fresh();
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            form.Hide();
            TestSupport.Raise(form, "OnTrayOpenClick");
            Assert.True(form.Visible);

            TestSupport.Raise(form, "OnTrayExitClick");
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "state.xml")));
        }
    }
}
