using System;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using MelveRo.NonUI_Classes;

namespace MelveRo
{
    /// <summary>
    /// Signs the user in, then runs the start sequence with its progress in the status label. The
    /// dialog closes with OK only when both have succeeded; a refused sign-in or a failed start
    /// leaves it open for another try.
    /// </summary>
    public partial class LoginForm : Form
    {
        /// <summary>
        /// The accepted login; null until the dialog closes with OK.
        /// </summary>
        public LoginResponse? Login { get; private set; }

        public LoginForm()
        {
            InitializeComponent();
        }

        private async void SignInButton_Click(object sender, EventArgs e)
        {
            SignInButton.Enabled = false;
            StatusLabel.Text = "signing in...";

            var repository = new ApplicationUserApiRepository(ApiClientProvider.HttpClient);
            var login = await repository.LoginAsync(UserNameTextBox.Text, PasscodeTextBox.Text);
            // LoginAsync gives null for a refused sign-in and for a server it cannot reach alike.
            if (login is null || !login.IsAuthenticated)
            {
                StatusLabel.Text = "Sign-in refused: check the user name and passcode (and the connection), then try again.";
                PasscodeTextBox.Clear();
                PasscodeTextBox.Focus();
                SignInButton.Enabled = true;
                return;
            }

            FensatixResponse response;
            try
            {
                response = await StartupSequence.RunAsync(login, new Progress<string>(text => StatusLabel.Text = text));
            }
            catch (Exception exception)
            {
                response = new FensatixResponse(false, exception.Message);
            }

            if (!response.Status)
            {
                StatusLabel.Text = "Start failed: " + response.Response;
                SignInButton.Enabled = true;
                return;
            }

            Login = login;
            DialogResult = DialogResult.OK;
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
