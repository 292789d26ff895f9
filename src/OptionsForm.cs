using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Edits the shared OptionsStore. Changes are copied back only on OK, and nothing here writes
/// state.xml.
/// </summary>
public sealed class OptionsForm : Form {
    private System.ComponentModel.IContainer components;
    private Button okButton;
    private Button cancelButton;
    private GroupBox viewOptionsGroupBox;
    private CheckBox commentsCheckBox;
    private CheckBox prioritiesCheckBox;
    private CheckBox dueDateCheckBox;
    private CheckBox createdCheckBox;
    private CheckBox doneStatusCheckBox;
    private GroupBox textSettingsGroupBox;
    private GroupBox windowGroupBox;
    private CheckBox boldCheckBox;
    private CheckBox littleCheckBox;
    private ComboBox fontSizeComboBox;
    private RadioButton maxRadioButton;
    private RadioButton mediumRadioButton;
    private RadioButton minRadioButton;
    private HelpProvider helpProvider;
    private GroupBox rootLocationGroupBox;
    private System.Windows.Forms.Label rootLocationLabel;
    private TextBox rootLocationTextBox;
    private TextBox rootHintTextBox;

    public OptionsForm() {
        InitializeComponent();
        OptionsStore options = AppState.GetInstance().Options;
        this.boldCheckBox.Checked = options.BoldText;
        this.littleCheckBox.Checked = options.LittleText;
        this.createdCheckBox.Checked = options.ShowCreated;
        this.dueDateCheckBox.Checked = options.ShowDueDate;
        this.commentsCheckBox.Checked = options.ShowComments;
        this.prioritiesCheckBox.Checked = options.ShowPriorities;
        this.doneStatusCheckBox.Checked = options.ShowDoneStatus;
        // The three buttons share one group box, so checking one unchecks the others. If several
        // stored flags are true, the last one set stays checked.
        this.maxRadioButton.Checked = options.WindowMax;
        this.mediumRadioButton.Checked = options.WindowMedium;
        this.minRadioButton.Checked = options.WindowMin;
        // FontSizeIndex must be -1 to 8, matching the nine sizes. Any other value throws
        // ArgumentOutOfRangeException.
        this.fontSizeComboBox.SelectedIndex = options.FontSizeIndex;
        this.rootLocationTextBox.Text = options.RootLocation;
    }

    protected override void Dispose(Boolean isDisposing) {
        if (isDisposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(isDisposing);
    }

    private void InitializeComponent() {
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.viewOptionsGroupBox = new GroupBox();
        this.commentsCheckBox = new CheckBox();
        this.prioritiesCheckBox = new CheckBox();
        this.dueDateCheckBox = new CheckBox();
        this.createdCheckBox = new CheckBox();
        this.doneStatusCheckBox = new CheckBox();
        this.textSettingsGroupBox = new GroupBox();
        this.fontSizeComboBox = new ComboBox();
        this.boldCheckBox = new CheckBox();
        this.littleCheckBox = new CheckBox();
        this.windowGroupBox = new GroupBox();
        this.maxRadioButton = new RadioButton();
        this.mediumRadioButton = new RadioButton();
        this.minRadioButton = new RadioButton();
        this.helpProvider = new HelpProvider();
        this.rootLocationGroupBox = new GroupBox();
        this.rootLocationLabel = new System.Windows.Forms.Label();
        this.rootLocationTextBox = new TextBox();
        this.rootHintTextBox = new TextBox();
        this.viewOptionsGroupBox.SuspendLayout();
        this.textSettingsGroupBox.SuspendLayout();
        this.windowGroupBox.SuspendLayout();
        this.rootLocationGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.helpProvider.SetHelpKeyword(this.okButton, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.okButton, HelpNavigator.Topic);
        this.okButton.Location = new System.Drawing.Point(175, 345);
        this.okButton.Name = "btnOK";
        this.helpProvider.SetShowHelp(this.okButton, true);
        this.okButton.Size = new System.Drawing.Size(76, 23);
        this.okButton.TabIndex = 3;
        this.okButton.Text = "O&K";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += this.OkButton_Click;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.helpProvider.SetHelpKeyword(this.cancelButton, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.cancelButton, HelpNavigator.Topic);
        this.cancelButton.Location = new System.Drawing.Point(261, 345);
        this.cancelButton.Name = "btnCancel";
        this.helpProvider.SetShowHelp(this.cancelButton, true);
        this.cancelButton.Size = new System.Drawing.Size(76, 23);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = "&Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += this.CancelButton_Click;
        this.viewOptionsGroupBox.Controls.Add(this.commentsCheckBox);
        this.viewOptionsGroupBox.Controls.Add(this.prioritiesCheckBox);
        this.viewOptionsGroupBox.Controls.Add(this.dueDateCheckBox);
        this.viewOptionsGroupBox.Controls.Add(this.createdCheckBox);
        this.viewOptionsGroupBox.Controls.Add(this.doneStatusCheckBox);
        this.helpProvider.SetHelpKeyword(this.viewOptionsGroupBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.viewOptionsGroupBox, HelpNavigator.Topic);
        this.viewOptionsGroupBox.Location = new System.Drawing.Point(13, 114);
        this.viewOptionsGroupBox.Name = "groupBox1";
        this.helpProvider.SetShowHelp(this.viewOptionsGroupBox, true);
        this.viewOptionsGroupBox.Size = new System.Drawing.Size(324, 70);
        this.viewOptionsGroupBox.TabIndex = 33;
        this.viewOptionsGroupBox.TabStop = false;
        this.viewOptionsGroupBox.Text = "View Options";
        this.commentsCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.commentsCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.commentsCheckBox, HelpNavigator.Topic);
        this.commentsCheckBox.Location = new System.Drawing.Point(130, 44);
        this.commentsCheckBox.Name = "checkBox6";
        this.helpProvider.SetShowHelp(this.commentsCheckBox, true);
        this.commentsCheckBox.Size = new System.Drawing.Size(73, 17);
        this.commentsCheckBox.TabIndex = 4;
        this.commentsCheckBox.Text = "Comments";
        this.commentsCheckBox.UseVisualStyleBackColor = true;
        this.prioritiesCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.prioritiesCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.prioritiesCheckBox, HelpNavigator.Topic);
        this.prioritiesCheckBox.Location = new System.Drawing.Point(24, 44);
        this.prioritiesCheckBox.Name = "checkBox5";
        this.helpProvider.SetShowHelp(this.prioritiesCheckBox, true);
        this.prioritiesCheckBox.Size = new System.Drawing.Size(71, 17);
        this.prioritiesCheckBox.TabIndex = 3;
        this.prioritiesCheckBox.Text = "Priorities";
        this.prioritiesCheckBox.UseVisualStyleBackColor = true;
        this.dueDateCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.dueDateCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.dueDateCheckBox, HelpNavigator.Topic);
        this.dueDateCheckBox.Location = new System.Drawing.Point(213, 20);
        this.dueDateCheckBox.Name = "checkBox4";
        this.helpProvider.SetShowHelp(this.dueDateCheckBox, true);
        this.dueDateCheckBox.Size = new System.Drawing.Size(72, 17);
        this.dueDateCheckBox.TabIndex = 2;
        this.dueDateCheckBox.Text = "Due Date";
        this.dueDateCheckBox.UseVisualStyleBackColor = true;
        this.createdCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.createdCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.createdCheckBox, HelpNavigator.Topic);
        this.createdCheckBox.Location = new System.Drawing.Point(130, 20);
        this.createdCheckBox.Name = "checkBox3";
        this.helpProvider.SetShowHelp(this.createdCheckBox, true);
        this.createdCheckBox.Size = new System.Drawing.Size(66, 17);
        this.createdCheckBox.TabIndex = 1;
        this.createdCheckBox.Text = "Created";
        this.createdCheckBox.UseVisualStyleBackColor = true;
        this.doneStatusCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.doneStatusCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.doneStatusCheckBox, HelpNavigator.Topic);
        this.doneStatusCheckBox.Location = new System.Drawing.Point(24, 20);
        this.doneStatusCheckBox.Name = "checkBox2";
        this.helpProvider.SetShowHelp(this.doneStatusCheckBox, true);
        this.doneStatusCheckBox.Size = new System.Drawing.Size(90, 17);
        this.doneStatusCheckBox.TabIndex = 0;
        this.doneStatusCheckBox.Text = "Done Status";
        this.doneStatusCheckBox.UseVisualStyleBackColor = true;
        this.textSettingsGroupBox.Controls.Add(this.fontSizeComboBox);
        this.textSettingsGroupBox.Controls.Add(this.boldCheckBox);
        this.textSettingsGroupBox.Controls.Add(this.littleCheckBox);
        this.helpProvider.SetHelpKeyword(this.textSettingsGroupBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.textSettingsGroupBox, HelpNavigator.Topic);
        this.textSettingsGroupBox.Location = new System.Drawing.Point(13, 199);
        this.textSettingsGroupBox.Name = "groupBox2";
        this.helpProvider.SetShowHelp(this.textSettingsGroupBox, true);
        this.textSettingsGroupBox.Size = new System.Drawing.Size(324, 56);
        this.textSettingsGroupBox.TabIndex = 34;
        this.textSettingsGroupBox.TabStop = false;
        this.textSettingsGroupBox.Text = "Text Settings";
        this.fontSizeComboBox.FormattingEnabled = true;
        this.helpProvider.SetHelpKeyword(this.fontSizeComboBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.fontSizeComboBox, HelpNavigator.Topic);
        this.fontSizeComboBox.Items.AddRange(new object[]
        {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20"
        });
        this.fontSizeComboBox.Location = new System.Drawing.Point(24, 20);
        this.fontSizeComboBox.Name = "comboBox1";
        this.helpProvider.SetShowHelp(this.fontSizeComboBox, true);
        this.fontSizeComboBox.Size = new System.Drawing.Size(60, 21);
        this.fontSizeComboBox.TabIndex = 2;
        this.fontSizeComboBox.Text = "8";
        this.boldCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.boldCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.boldCheckBox, HelpNavigator.Topic);
        this.boldCheckBox.Location = new System.Drawing.Point(213, 22);
        this.boldCheckBox.Name = "checkBox5";
        this.helpProvider.SetShowHelp(this.boldCheckBox, true);
        this.boldCheckBox.Size = new System.Drawing.Size(47, 17);
        this.boldCheckBox.TabIndex = 1;
        this.boldCheckBox.Text = "Bold";
        this.boldCheckBox.UseVisualStyleBackColor = true;
        this.littleCheckBox.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.littleCheckBox, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.littleCheckBox, HelpNavigator.Topic);
        this.littleCheckBox.Location = new System.Drawing.Point(130, 24);
        this.littleCheckBox.Name = "checkBox1";
        this.helpProvider.SetShowHelp(this.littleCheckBox, true);
        this.littleCheckBox.Size = new System.Drawing.Size(51, 17);
        this.littleCheckBox.TabIndex = 0;
        this.littleCheckBox.Text = "Little";
        this.littleCheckBox.UseVisualStyleBackColor = true;
        this.windowGroupBox.Controls.Add(this.maxRadioButton);
        this.windowGroupBox.Controls.Add(this.mediumRadioButton);
        this.windowGroupBox.Controls.Add(this.minRadioButton);
        this.helpProvider.SetHelpKeyword(this.windowGroupBox, "directory_dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.windowGroupBox, HelpNavigator.Topic);
        this.windowGroupBox.Location = new System.Drawing.Point(13, 270);
        this.windowGroupBox.Name = "groupBox3";
        this.helpProvider.SetShowHelp(this.windowGroupBox, true);
        this.windowGroupBox.Size = new System.Drawing.Size(324, 52);
        this.windowGroupBox.TabIndex = 35;
        this.windowGroupBox.TabStop = false;
        this.windowGroupBox.Text = "Window";
        this.maxRadioButton.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.maxRadioButton, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.maxRadioButton, HelpNavigator.Topic);
        this.maxRadioButton.Location = new System.Drawing.Point(181, 19);
        this.maxRadioButton.Name = "radioButton1";
        this.helpProvider.SetShowHelp(this.maxRadioButton, true);
        this.maxRadioButton.Size = new System.Drawing.Size(36, 17);
        this.maxRadioButton.TabIndex = 2;
        this.maxRadioButton.TabStop = true;
        this.maxRadioButton.Text = "Max";
        this.maxRadioButton.UseVisualStyleBackColor = true;
        this.mediumRadioButton.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.mediumRadioButton, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.mediumRadioButton, HelpNavigator.Topic);
        this.mediumRadioButton.Location = new System.Drawing.Point(94, 19);
        this.mediumRadioButton.Name = "radioButton1";
        this.helpProvider.SetShowHelp(this.mediumRadioButton, true);
        this.mediumRadioButton.Size = new System.Drawing.Size(60, 17);
        this.mediumRadioButton.TabIndex = 1;
        this.mediumRadioButton.TabStop = true;
        this.mediumRadioButton.Text = "Medium";
        this.mediumRadioButton.UseVisualStyleBackColor = true;
        this.minRadioButton.AutoSize = true;
        this.helpProvider.SetHelpKeyword(this.minRadioButton, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this.minRadioButton, HelpNavigator.Topic);
        this.minRadioButton.Location = new System.Drawing.Point(24, 20);
        this.minRadioButton.Name = "radioButton1";
        this.helpProvider.SetShowHelp(this.minRadioButton, true);
        this.minRadioButton.Size = new System.Drawing.Size(43, 17);
        this.minRadioButton.TabIndex = 0;
        this.minRadioButton.TabStop = true;
        this.minRadioButton.Text = "Min";
        this.minRadioButton.UseVisualStyleBackColor = true;
        this.helpProvider.HelpNamespace = "Help.chm";
        this.rootLocationGroupBox.Controls.Add(this.rootHintTextBox);
        this.rootLocationGroupBox.Controls.Add(this.rootLocationLabel);
        this.rootLocationGroupBox.Controls.Add(this.rootLocationTextBox);
        this.rootLocationGroupBox.Location = new System.Drawing.Point(13, 12);
        this.rootLocationGroupBox.Name = "GroupBox4";
        this.rootLocationGroupBox.Size = new System.Drawing.Size(324, 86);
        this.rootLocationGroupBox.TabIndex = 36;
        this.rootLocationGroupBox.TabStop = false;
        this.rootLocationGroupBox.Text = "Root Location";
        this.rootLocationLabel.AutoSize = true;
        this.rootLocationLabel.Location = new System.Drawing.Point(21, 16);
        this.rootLocationLabel.Name = "Label1";
        this.rootLocationLabel.Size = new System.Drawing.Size(224, 13);
        this.rootLocationLabel.TabIndex = 1;
        this.rootLocationLabel.Text = "File Location Root (Directory That Contains JL Files)";
        this.rootLocationLabel.Click += this.RootLocationLabel_Click;
        this.rootLocationTextBox.Location = new System.Drawing.Point(24, 32);
        this.rootLocationTextBox.Name = "TextBox1";
        this.rootLocationTextBox.Size = new System.Drawing.Size(274, 20);
        this.rootLocationTextBox.TabIndex = 0;
        this.rootHintTextBox.BackColor = System.Drawing.SystemColors.InactiveCaption;
        this.rootHintTextBox.BorderStyle = BorderStyle.None;
        this.rootHintTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.rootHintTextBox.Location = new System.Drawing.Point(24, 51);
        this.rootHintTextBox.Multiline = true;
        this.rootHintTextBox.Name = "Label3";
        this.rootHintTextBox.Size = new System.Drawing.Size(274, 30);
        this.rootHintTextBox.TabIndex = 2;
        this.rootHintTextBox.Text = "If no root is specified, the folder your text lists are in is treated as the root instead";
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(358, 380);
        this.ControlBox = false;
        this.Controls.Add(this.rootLocationGroupBox);
        this.Controls.Add(this.windowGroupBox);
        this.Controls.Add(this.textSettingsGroupBox);
        this.Controls.Add(this.viewOptionsGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.helpProvider.SetHelpKeyword(this, "dialog_box_1.htm");
        this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        this.Name = "Form4";
        this.helpProvider.SetShowHelp(this, true);
        this.ShowInTaskbar = false;
        this.Text = "View Options";
        this.Load += this.OptionsForm_Load;
        this.viewOptionsGroupBox.ResumeLayout(false);
        this.viewOptionsGroupBox.PerformLayout();
        this.textSettingsGroupBox.ResumeLayout(false);
        this.textSettingsGroupBox.PerformLayout();
        this.windowGroupBox.ResumeLayout(false);
        this.windowGroupBox.PerformLayout();
        this.rootLocationGroupBox.ResumeLayout(false);
        this.rootLocationGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }

    private void OkButton_Click(Object sender, EventArgs e) {
        OptionsStore options = AppState.GetInstance().Options;
        options.BoldText = this.boldCheckBox.Checked;
        options.LittleText = this.littleCheckBox.Checked;
        options.ShowCreated = this.createdCheckBox.Checked;
        options.ShowDueDate = this.dueDateCheckBox.Checked;
        options.ShowComments = this.commentsCheckBox.Checked;
        options.ShowPriorities = this.prioritiesCheckBox.Checked;
        options.ShowDoneStatus = this.doneStatusCheckBox.Checked;
        options.WindowMax = this.maxRadioButton.Checked;
        options.WindowMedium = this.mediumRadioButton.Checked;
        options.WindowMin = this.minRadioButton.Checked;
        // Stored as -1 when no size is selected.
        options.FontSizeIndex = this.fontSizeComboBox.SelectedIndex;
        // The text is stored unchecked. An empty value makes saved searches use the program's
        // folder.
        options.RootLocation = this.rootLocationTextBox.Text;
        this.Close();
    }

    private void CancelButton_Click(Object sender, EventArgs e) {
        // Closes without copying anything, so OptionsStore is unchanged.
        this.Close();
    }

    private void OptionsForm_Load(Object sender, EventArgs e) {
    }

    private void RootLocationLabel_Click(Object sender, EventArgs e) {
    }
}
