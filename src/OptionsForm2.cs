/*
 * Asks for a name, prefilled with the current search's name, and writes the current AppSettings
 * through XmlSerializer to that name plus .jl in the saved-search folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

/// <summary>
/// Saves the current search as &lt;name&gt;.jl in the folder of saved searches.
/// </summary>
public sealed class OptionsForm2 : Form {
    private Label nameLabel;
    private TextBox nameTextBox;
    private Button okButton;
    private Button cancelButton;

    public OptionsForm2() {
        InitializeComponent();
        this.nameTextBox.Text = AppState.GetInstance().Settings.hw;
    }

    private void InitializeComponent() {
        this.nameLabel = new Label();
        this.nameTextBox = new TextBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(12, 15);
        this.nameLabel.Name = "Label1";
        this.nameLabel.Size = new System.Drawing.Size(38, 13);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = "Name";
        this.nameTextBox.Location = new System.Drawing.Point(60, 12);
        this.nameTextBox.Name = "TextBox1";
        this.nameTextBox.Size = new System.Drawing.Size(240, 20);
        this.nameTextBox.TabIndex = 1;
        this.okButton.Location = new System.Drawing.Point(138, 45);
        this.okButton.Name = "btnOK";
        this.okButton.Size = new System.Drawing.Size(76, 23);
        this.okButton.TabIndex = 2;
        this.okButton.Text = "O&K";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += this.OkButton_Click;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(224, 45);
        this.cancelButton.Name = "btnCancel";
        this.cancelButton.Size = new System.Drawing.Size(76, 23);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(312, 80);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "OptionsForm2";
        this.ShowInTaskbar = false;
        this.Text = "Save Search";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void OkButton_Click(Object sender, EventArgs e) {
        string name = this.nameTextBox.Text.Trim();
        // A blank or all-space name closes the dialog without saving.
        if (name != string.Empty) {
            AppSettings settings = AppState.GetInstance().Settings;
            // Setting the name before serializing stores it in the file too, and an existing file
            // of that name is overwritten.
            settings.hw = name;
            using (FileStream stream = File.Create(Path.Combine(AppState.SavedSearchFolder(), name + ".jl"))) {
                new XmlSerializer(typeof(AppSettings)).Serialize(stream, settings);
            }
        }

        this.Close();
    }
}
