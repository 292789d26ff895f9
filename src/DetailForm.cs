/*
 * Displays one web page in a window filled by a browser control that hides script error dialogs.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Shows one entry's page in a window of its own.
/// </summary>
public sealed class DetailForm : Form {
    private WebBrowser webBrowser;

    public DetailForm() {
        InitializeComponent();
    }

    private void InitializeComponent() {
        this.webBrowser = new WebBrowser();
        this.SuspendLayout();
        this.webBrowser.Dock = DockStyle.Fill;
        this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser.Name = "webBrowser1";
        this.webBrowser.ScriptErrorsSuppressed = true;
        this.webBrowser.TabIndex = 0;
        this.ClientSize = new System.Drawing.Size(640, 480);
        this.Controls.Add(this.webBrowser);
        this.Name = "DetailForm";
        this.ResumeLayout(false);
    }

    public void ShowPage(String url) {
        this.Text = url;
        this.webBrowser.Navigate(url);
    }
}
