using System.Drawing;
using System.Windows.Forms;

namespace MelveRo
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            UserNameLabel = new Label();
            UserNameTextBox = new TextBox();
            PasscodeLabel = new Label();
            PasscodeTextBox = new TextBox();
            SignInButton = new Button();
            ExitButton = new Button();
            StatusLabel = new Label();
            SuspendLayout();
            // 
            // UserNameLabel
            // 
            UserNameLabel.AutoSize = true;
            UserNameLabel.Location = new Point(20, 23);
            UserNameLabel.Name = "UserNameLabel";
            UserNameLabel.Size = new Size(63, 15);
            UserNameLabel.TabIndex = 0;
            UserNameLabel.Text = "User Name";
            // 
            // UserNameTextBox
            // 
            UserNameTextBox.Location = new Point(110, 20);
            UserNameTextBox.Name = "UserNameTextBox";
            UserNameTextBox.Size = new Size(230, 23);
            UserNameTextBox.TabIndex = 1;
            // 
            // PasscodeLabel
            // 
            PasscodeLabel.AutoSize = true;
            PasscodeLabel.Location = new Point(20, 57);
            PasscodeLabel.Name = "PasscodeLabel";
            PasscodeLabel.Size = new Size(55, 15);
            PasscodeLabel.TabIndex = 2;
            PasscodeLabel.Text = "Passcode";
            // 
            // PasscodeTextBox
            // 
            PasscodeTextBox.Location = new Point(110, 54);
            PasscodeTextBox.Name = "PasscodeTextBox";
            PasscodeTextBox.Size = new Size(230, 23);
            PasscodeTextBox.TabIndex = 3;
            PasscodeTextBox.UseSystemPasswordChar = true;
            // 
            // SignInButton
            // 
            SignInButton.Location = new Point(184, 90);
            SignInButton.Name = "SignInButton";
            SignInButton.Size = new Size(75, 25);
            SignInButton.TabIndex = 4;
            SignInButton.Text = "Sign In";
            SignInButton.UseVisualStyleBackColor = true;
            SignInButton.Click += SignInButton_Click;
            // 
            // ExitButton
            // 
            ExitButton.Location = new Point(265, 90);
            ExitButton.Name = "ExitButton";
            ExitButton.Size = new Size(75, 25);
            ExitButton.TabIndex = 5;
            ExitButton.Text = "Exit";
            ExitButton.UseVisualStyleBackColor = true;
            ExitButton.Click += ExitButton_Click;
            // 
            // StatusLabel
            // 
            StatusLabel.Location = new Point(20, 125);
            StatusLabel.Name = "StatusLabel";
            StatusLabel.Size = new Size(320, 45);
            StatusLabel.TabIndex = 6;
            // 
            // LoginForm
            // 
            AcceptButton = SignInButton;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = ExitButton;
            ClientSize = new Size(364, 181);
            Controls.Add(UserNameLabel);
            Controls.Add(UserNameTextBox);
            Controls.Add(PasscodeLabel);
            Controls.Add(PasscodeTextBox);
            Controls.Add(SignInButton);
            Controls.Add(ExitButton);
            Controls.Add(StatusLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sign In";
            ResumeLayout(false);
            PerformLayout();
        }

        private Label UserNameLabel;
        private TextBox UserNameTextBox;
        private Label PasscodeLabel;
        private TextBox PasscodeTextBox;
        private Button SignInButton;
        private Button ExitButton;
        private Label StatusLabel;
    }
}
