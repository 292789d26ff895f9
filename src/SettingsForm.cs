/*
 * Copies the list name/address pairs and the open-in-own-window choice into the grid and the check
 * box. On OK it writes them back to the shared AppState, and Cancel closes without touching it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Page 1 edits the lists (name and address); page 2 holds the session's viewing option.
/// </summary>
public sealed class SettingsForm : Form {
    private TabControl tabControl;
    private TabPage listsTabPage;
    private TabPage optionsTabPage;
    private DataGridView listsGridView;
    private DataGridViewTextBoxColumn nameColumn;
    private DataGridViewTextBoxColumn addressColumn;
    private CheckBox detailWindowCheckBox;
    private Button okButton;
    private Button cancelButton;

    public SettingsForm(int page) {
        InitializeComponent();
        AppState state = AppState.GetInstance();
        foreach (TextPair pair in state.Records) {
            this.listsGridView.Rows.Add(pair.First, pair.Second);
        }

        this.detailWindowCheckBox.Checked = state.Session.uu;
        // The page number is one-based, so 1 opens Lists and 2 opens Options.
        this.tabControl.SelectedIndex = page - 1;
    }

    private void InitializeComponent() {
        this.tabControl = new TabControl();
        this.listsTabPage = new TabPage();
        this.optionsTabPage = new TabPage();
        this.listsGridView = new DataGridView();
        this.nameColumn = new DataGridViewTextBoxColumn();
        this.addressColumn = new DataGridViewTextBoxColumn();
        this.detailWindowCheckBox = new CheckBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.tabControl.SuspendLayout();
        this.listsTabPage.SuspendLayout();
        this.optionsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.listsGridView).BeginInit();
        this.SuspendLayout();
        this.tabControl.Controls.Add(this.listsTabPage);
        this.tabControl.Controls.Add(this.optionsTabPage);
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = "tabControl1";
        this.tabControl.Size = new System.Drawing.Size(520, 300);
        this.tabControl.TabIndex = 0;
        this.listsTabPage.Controls.Add(this.listsGridView);
        this.listsTabPage.Name = "tabPage1";
        this.listsTabPage.TabIndex = 0;
        this.listsTabPage.Text = "Lists";
        this.listsGridView.Columns.AddRange(new DataGridViewColumn[] { this.nameColumn, this.addressColumn });
        this.listsGridView.Dock = DockStyle.Fill;
        this.listsGridView.Name = "dataGridView1";
        this.listsGridView.TabIndex = 0;
        this.nameColumn.HeaderText = "Name";
        this.nameColumn.Name = "Column1";
        this.nameColumn.Width = 150;
        this.addressColumn.HeaderText = "Address";
        this.addressColumn.Name = "Column2";
        this.addressColumn.Width = 300;
        this.optionsTabPage.Controls.Add(this.detailWindowCheckBox);
        this.optionsTabPage.Name = "tabPage2";
        this.optionsTabPage.TabIndex = 1;
        this.optionsTabPage.Text = "Options";
        this.detailWindowCheckBox.AutoSize = true;
        this.detailWindowCheckBox.Location = new System.Drawing.Point(16, 16);
        this.detailWindowCheckBox.Name = "checkBox1";
        this.detailWindowCheckBox.TabIndex = 0;
        this.detailWindowCheckBox.Text = "Open a clicked entry in its own window";
        this.detailWindowCheckBox.UseVisualStyleBackColor = true;
        this.okButton.Location = new System.Drawing.Point(370, 322);
        this.okButton.Name = "btnOK";
        this.okButton.Size = new System.Drawing.Size(76, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "O&K";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += this.OkButton_Click;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(456, 322);
        this.cancelButton.Name = "btnCancel";
        this.cancelButton.Size = new System.Drawing.Size(76, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(544, 357);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "SettingsForm";
        this.ShowInTaskbar = false;
        this.Text = "Settings";
        this.tabControl.ResumeLayout(false);
        this.listsTabPage.ResumeLayout(false);
        this.optionsTabPage.ResumeLayout(false);
        this.optionsTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.listsGridView).EndInit();
        this.ResumeLayout(false);
    }

    private void OkButton_Click(Object sender, EventArgs e) {
        AppState state = AppState.GetInstance();
        List<TextPair> records = new List<TextPair>();
        // The list is rebuilt from scratch, so deleted rows disappear and the order follows the
        // grid. The grid's empty new row and rows with no name are skipped, and an empty address
        // cell becomes an empty string.
        foreach (DataGridViewRow row in this.listsGridView.Rows) {
            string name = Convert.ToString(row.Cells[0].Value);
            if (!row.IsNewRow && name != string.Empty) {
                records.Add(new TextPair(name, Convert.ToString(row.Cells[1].Value)));
            }
        }

        state.Records = records;
        state.Session.uu = this.detailWindowCheckBox.Checked;
        this.Close();
    }
}
