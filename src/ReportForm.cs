/*
 * Displays text in a scrollable read-only box that fills the window, with the text set by the
 * caller.
 */
using System.Windows.Forms;

/// <summary>
/// Shows a report in a read-only text box.
/// </summary>
public sealed class ReportForm : Form {
    public TextBox reportTextBox;

    public ReportForm() {
        InitializeComponent();
    }

    private void InitializeComponent() {
        this.reportTextBox = new TextBox();
        this.SuspendLayout();
        this.reportTextBox.Dock = DockStyle.Fill;
        this.reportTextBox.Multiline = true;
        this.reportTextBox.Name = "textBox1";
        this.reportTextBox.ReadOnly = true;
        this.reportTextBox.ScrollBars = ScrollBars.Both;
        this.reportTextBox.TabIndex = 0;
        this.ClientSize = new System.Drawing.Size(480, 320);
        this.Controls.Add(this.reportTextBox);
        this.Name = "ReportForm";
        this.ShowInTaskbar = false;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
