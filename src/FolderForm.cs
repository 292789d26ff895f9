/*
 * Lists the saved searches found in the saved-search folder. On OK or a double-click, it reads the
 * chosen .jl file through XmlSerializer into a new AppSettings, which replaces the current search.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

/// <summary>
/// Opens a saved search (.jl) from the folder of saved searches as the current search.
/// </summary>
public sealed class FolderForm : Form {
    private ListBox searchesListBox;
    private Button okButton;
    private Button cancelButton;

    public FolderForm() {
        InitializeComponent();
        // Names are shown without the .jl extension, and OK adds it back to find the file.
        foreach (string path in Directory.GetFiles(AppState.SavedSearchFolder(), "*.jl")) {
            this.searchesListBox.Items.Add(Path.GetFileNameWithoutExtension(path));
        }
    }

    private void InitializeComponent() {
        this.searchesListBox = new ListBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        this.searchesListBox.FormattingEnabled = true;
        this.searchesListBox.Location = new System.Drawing.Point(12, 12);
        this.searchesListBox.Name = "listBox1";
        this.searchesListBox.Size = new System.Drawing.Size(288, 160);
        this.searchesListBox.Sorted = true;
        this.searchesListBox.TabIndex = 0;
        this.searchesListBox.DoubleClick += this.OkButton_Click;
        this.okButton.Location = new System.Drawing.Point(138, 182);
        this.okButton.Name = "btnOK";
        this.okButton.Size = new System.Drawing.Size(76, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "O&K";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += this.OkButton_Click;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(224, 182);
        this.cancelButton.Name = "btnCancel";
        this.cancelButton.Size = new System.Drawing.Size(76, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(312, 217);
        this.Controls.Add(this.searchesListBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "FolderForm";
        this.ShowInTaskbar = false;
        this.Text = "Open Search";
        this.ResumeLayout(false);
    }

    private void OkButton_Click(Object sender, EventArgs e) {
        // With nothing selected, OK only closes the dialog.
        if (this.searchesListBox.SelectedItem != null) {
            string name = this.searchesListBox.SelectedItem.ToString();
            using (FileStream stream = File.OpenRead(Path.Combine(AppState.SavedSearchFolder(), name + ".jl"))) {
                AppSettings settings = (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
                // The file name becomes the search's name, whatever name the file itself stores.
                settings.hw = name;
                AppState.GetInstance().Settings = settings;
            }
        }

        this.Close();
    }
}
