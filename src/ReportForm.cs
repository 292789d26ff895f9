using System.Windows.Forms;

/// <summary>
/// Shows a report in a read-only text box.
/// </summary>
public sealed class ReportForm : Form {
    public TextBox jd;

    public ReportForm() {
        InitializeComponent();
    }

    private void InitializeComponent() {
        this.jd = new TextBox();
        this.SuspendLayout();
        this.jd.Dock = DockStyle.Fill;
        this.jd.Multiline = true;
        this.jd.Name = "textBox1";
        this.jd.ReadOnly = true;
        this.jd.ScrollBars = ScrollBars.Both;
        this.jd.TabIndex = 0;
        this.ClientSize = new System.Drawing.Size(480, 320);
        this.Controls.Add(this.jd);
        this.Name = "ReportForm";
        this.ShowInTaskbar = false;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
