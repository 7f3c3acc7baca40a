using System;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.Core;

namespace MelveRo.Controls
{
    public partial class UserRolesControl
	{
		//UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		//Required by Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
			CBXUsers = new System.Windows.Forms.ComboBox();
			LBXRoles = new System.Windows.Forms.CheckedListBox();
			BTNSave = new System.Windows.Forms.Button();
			BTNCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// CBXUsers
			// 
			CBXUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			CBXUsers.FormattingEnabled = true;
			CBXUsers.Location = new System.Drawing.Point(23, 47);
			CBXUsers.Name = "CBXUsers";
			CBXUsers.Size = new System.Drawing.Size(342, 23);
			CBXUsers.TabIndex = 0;
			// 
			// LBXRoles
			// 
			LBXRoles.FormattingEnabled = true;
			LBXRoles.Location = new System.Drawing.Point(231, 76);
			LBXRoles.Name = "LBXRoles";
			LBXRoles.Size = new System.Drawing.Size(134, 148);
			LBXRoles.TabIndex = 1;
			// 
			// BTNSave
			// 
			BTNSave.Location = new System.Drawing.Point(150, 201);
			BTNSave.Name = "BTNSave";
			BTNSave.Size = new System.Drawing.Size(75, 23);
			BTNSave.TabIndex = 2;
			BTNSave.Text = "Save";
			BTNSave.UseVisualStyleBackColor = true;
			BTNSave.Click += new System.EventHandler(BTNSave_Click);
			// 
			// BTNCancel
			// 
			BTNCancel.Location = new System.Drawing.Point(23, 201);
			BTNCancel.Name = "BTNCancel";
			BTNCancel.Size = new System.Drawing.Size(75, 23);
			BTNCancel.TabIndex = 3;
			BTNCancel.Text = "Cancel";
			BTNCancel.UseVisualStyleBackColor = true;
			BTNCancel.Click += new System.EventHandler(BTNCancel_Click);
			// 
			// UserRolesControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(BTNCancel);
			Controls.Add(BTNSave);
			Controls.Add(LBXRoles);
			Controls.Add(CBXUsers);
			Name = "UserRolesControl";
			Size = new System.Drawing.Size(390, 248);
			ResumeLayout(false);
		}

        private ComboBox CBXUsers;

        private CheckedListBox LBXRoles;

        private Button BTNSave;

        private Button BTNCancel;
    }
}
