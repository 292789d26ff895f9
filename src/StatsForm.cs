/*
 * Displays four counts taken from the shared AppState once, when the form is built, so they don't
 * update while it stays open.
 */
using System.Windows.Forms;

/// <summary>
/// Shows counts of lists, checked lists, results and marked entries.
/// </summary>
public sealed class StatsForm : Form {
    private Label countsLabel;

    public StatsForm() {
        InitializeComponent();
        AppState state = AppState.GetInstance();
        this.countsLabel.Text = "Lists: " + state.Records.Count
            + "\nChecked lists: " + state.Settings.hv.Count
            + "\nResults: " + state.Settings.ih.Count
            + "\nMarked entries: " + state.Session.uy.Count;
    }

    private void InitializeComponent() {
        this.countsLabel = new Label();
        this.SuspendLayout();
        this.countsLabel.Dock = DockStyle.Fill;
        this.countsLabel.Name = "Label1";
        this.countsLabel.Padding = new Padding(12);
        this.countsLabel.TabIndex = 0;
        this.ClientSize = new System.Drawing.Size(240, 110);
        this.Controls.Add(this.countsLabel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "StatsForm";
        this.ShowInTaskbar = false;
        this.Text = "Statistics";
        this.ResumeLayout(false);
    }
}
