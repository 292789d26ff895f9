/*
 * Checks that a new MainForm reads the saved state and that closing it writes the state back.
 */
using System.Windows.Forms;
using Xunit;

public class StartUpTests
{
    [Fact]
    public void MainFormComesUpWithTheSessionFontAndTheProgressScale()
    {
        AppState state = TestSupport.Fresh();
        state.Session.ux = 11;
        state.Save();
        // The form shows the saved 11 rather than the in-memory 3, and the progress maximum is iq
        // divided by 10 in integers.
        state.Session.ux = 3;

        using (MainForm form = TestSupport.NewMainForm())
        {
            Assert.Equal(11f, TestSupport.Get<ListView>(form, "resultsListView").Font.SizeInPoints);
            Assert.Equal(state.Settings.iq / 10, form.progressBar.Maximum);
        }
    }

    [Fact]
    public void ClosingWritesTheStateThatTheNextStartReads()
    {
        AppState state = TestSupport.Fresh();
        state.Records.Add(new TextPair("a", "/lists/a/"));
        using (MainForm form = TestSupport.NewMainForm())
        {
            form.Show();
            TestSupport.Raise(form, "OnEnlargeFontClick");
            form.Close();
        }

        // Overwriting memory before Load shows that the 9 and the record come from the file Close
        // wrote.
        state.Session.ux = 1;
        state.Records.Clear();
        state.Load();

        Assert.Equal(9, state.Session.ux);
        Assert.Equal("/lists/a/", state.Records[0].Second);
    }
}
