/*
 * Loads lines into a multi-line box and, on OK, keeps a copy of the edited lines for GetLines; a
 * null input list leaves the box empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Edits the comment lines of one entry.
/// </summary>
public sealed class TextViewerForm : Form {
    private TextBox linesTextBox;
    private Button okButton;
    private Button cancelButton;
    private List<string> result;

    public TextViewerForm(List<string> lines) {
        InitializeComponent();
        if (lines != null) {
            this.linesTextBox.Lines = lines.ToArray();
        }
    }

    private void InitializeComponent() {
        this.linesTextBox = new TextBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        this.linesTextBox.Location = new System.Drawing.Point(12, 12);
        this.linesTextBox.Multiline = true;
        this.linesTextBox.Name = "textBox1";
        this.linesTextBox.ScrollBars = ScrollBars.Vertical;
        this.linesTextBox.Size = new System.Drawing.Size(360, 200);
        this.linesTextBox.TabIndex = 0;
        this.okButton.Location = new System.Drawing.Point(210, 224);
        this.okButton.Name = "btnOK";
        this.okButton.Size = new System.Drawing.Size(76, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "O&K";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += this.OkButton_Click;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(296, 224);
        this.cancelButton.Name = "btnCancel";
        this.cancelButton.Size = new System.Drawing.Size(76, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(384, 259);
        this.Controls.Add(this.linesTextBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "TextViewerForm";
        this.ShowInTaskbar = false;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// The edited lines after OK; null after Cancel.
    /// </summary>
    public List<string> GetLines() {
        return this.result;
    }

    private void OkButton_Click(Object sender, EventArgs e) {
        // A close by Cancel never reaches here, so in that case result stays null.
        this.result = new List<string>(this.linesTextBox.Lines);
        this.Close();
    }
}
