namespace MelveRo.Controls;

partial class NewProductGroupControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        cbxParentGroup = new System.Windows.Forms.ComboBox();
        btnCancel = new System.Windows.Forms.Button();
        chxIsinactive = new System.Windows.Forms.CheckBox();
        BTNSave = new System.Windows.Forms.Button();
        LBLWarning = new System.Windows.Forms.Label();
        TXTName = new System.Windows.Forms.TextBox();
        SuspendLayout();
        // 
        // cbxParentGroup
        // 
        cbxParentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbxParentGroup.FormattingEnabled = true;
        cbxParentGroup.Location = new System.Drawing.Point(146, 94);
        cbxParentGroup.Name = "cbxParentGroup";
        cbxParentGroup.Size = new System.Drawing.Size(239, 23);
        cbxParentGroup.TabIndex = 1;
        // 
        // btnCancel
        // 
        btnCancel.Location = new System.Drawing.Point(146, 123);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(78, 23);
        btnCancel.TabIndex = 4;
        btnCancel.Text = "Close";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += btnCancel_Click;
        // 
        // chxIsinactive
        // 
        chxIsinactive.AutoSize = true;
        chxIsinactive.Location = new System.Drawing.Point(146, 69);
        chxIsinactive.Name = "chxIsinactive";
        chxIsinactive.Size = new System.Drawing.Size(67, 19);
        chxIsinactive.TabIndex = 5;
        chxIsinactive.Text = "Inactive";
        chxIsinactive.UseVisualStyleBackColor = true;
        // 
        // BTNSave
        // 
        BTNSave.Location = new System.Drawing.Point(307, 123);
        BTNSave.Name = "BTNSave";
        BTNSave.Size = new System.Drawing.Size(78, 23);
        BTNSave.TabIndex = 6;
        BTNSave.Text = "Save";
        BTNSave.UseVisualStyleBackColor = true;
        BTNSave.Click += BTNSave_Click;
        // 
        // LBLWarning
        // 
        LBLWarning.AutoSize = true;
        LBLWarning.ForeColor = System.Drawing.Color.Red;
        LBLWarning.Location = new System.Drawing.Point(146, 13);
        LBLWarning.Name = "LBLWarning";
        LBLWarning.Size = new System.Drawing.Size(0, 15);
        LBLWarning.TabIndex = 7;
        // 
        // TXTName
        // 
        TXTName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        TXTName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        TXTName.Location = new System.Drawing.Point(146, 31);
        TXTName.Name = "TXTName";
        TXTName.Size = new System.Drawing.Size(239, 23);
        TXTName.TabIndex = 8;
        TXTName.Enter += TXTName_Enter;
        TXTName.Leave += TXTName_Leave;
        // 
        // NewProductGroupControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(0, 64, 32);
        Controls.Add(TXTName);
        Controls.Add(LBLWarning);
        Controls.Add(BTNSave);
        Controls.Add(chxIsinactive);
        Controls.Add(btnCancel);
        Controls.Add(cbxParentGroup);
        Name = "NewProductGroupControl";
        Size = new System.Drawing.Size(545, 173);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ComboBox cbxParentGroup;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.CheckBox chxIsinactive;
    private System.Windows.Forms.Button BTNSave;
    private System.Windows.Forms.Label LBLWarning;
    private System.Windows.Forms.TextBox TXTName;
}
