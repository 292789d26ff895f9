/*
 * Fills a small dialog with the product name from the assembly's product attribute, followed by
 * the assembly version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Shows the program's product name and version, read from the assembly.
/// </summary>
public sealed class LicenseForm : Form {
    private Label productLabel;
    private Button okButton;

    public LicenseForm() {
        InitializeComponent();
        Assembly assembly = typeof(LicenseForm).Assembly;
        AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
        // The version prints as four dot-separated numbers, such as 1.0.0.0.
        this.productLabel.Text = product.Product + " " + assembly.GetName().Version;
    }

    private void InitializeComponent() {
        this.productLabel = new Label();
        this.okButton = new Button();
        this.SuspendLayout();
        this.productLabel.Location = new System.Drawing.Point(12, 12);
        this.productLabel.Name = "Label1";
        this.productLabel.Size = new System.Drawing.Size(260, 40);
        this.productLabel.TabIndex = 0;
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(196, 60);
        this.okButton.Name = "btnOK";
        this.okButton.Size = new System.Drawing.Size(76, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "O&K";
        this.okButton.UseVisualStyleBackColor = true;
        this.AcceptButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(284, 95);
        this.Controls.Add(this.productLabel);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = "LicenseForm";
        this.ShowInTaskbar = false;
        this.Text = "License";
        this.ResumeLayout(false);
    }
}
