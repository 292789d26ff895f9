/*
 * Shows the logo in a borderless centred window whose timer starts with the form and closes it
 * after 1.5 seconds.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// The logo shown at start-up. MainForm aborts its thread after two seconds; under Mono the window
/// of an aborted thread stays on screen, so the splash closes itself a little before that.
/// </summary>
public sealed class SplashForm : Form {
    private System.ComponentModel.IContainer components;
    private PictureBox logoPictureBox;
    private Timer closeTimer;

    public SplashForm() {
        InitializeComponent();
    }

    protected override void Dispose(Boolean isDisposing) {
        // The container owns the timer, so disposing it also disposes the timer.
        if (isDisposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(isDisposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.logoPictureBox = new PictureBox();
        this.closeTimer = new Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
        this.SuspendLayout();
        this.logoPictureBox.Dock = DockStyle.Fill;
        this.logoPictureBox.Image = ImageResources.Logo();
        this.logoPictureBox.Name = "pictureBox1";
        this.logoPictureBox.TabIndex = 0;
        this.logoPictureBox.TabStop = false;
        this.closeTimer.Interval = 1500;
        this.closeTimer.Enabled = true;
        this.closeTimer.Tick += this.CloseTimer_Tick;
        this.ClientSize = new System.Drawing.Size(112, 45);
        this.Controls.Add(this.logoPictureBox);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "SplashForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
        this.ResumeLayout(false);
    }

    private void CloseTimer_Tick(Object sender, EventArgs e) {
        // Stopping first keeps the timer from firing again while the form closes.
        this.closeTimer.Stop();
        this.Close();
    }
}
