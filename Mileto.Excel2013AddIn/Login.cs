/*
 * Signs the user in: after checking the email and password locally it sends them to the
 * authentication URL and, on an OK answer, stores the Auth-Token header through AuthKey and the
 * email in the add-in before closing with OK. Any other answer shows the API's error message, and
 * any exception shows the shared unreachable message.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Mileto.SDK.Entities;

namespace Mileto.Excel2013AddIn
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Checked here, so no request goes out for a malformed email or an empty password.
            if (!Validator.IsValidEmail(txtEmail.Text))
            {
                lblMessage.Text = "Enter a valid email address.";
                return;
            }
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                lblMessage.Text = "Enter your password.";
                return;
            }

            try
            {
                using (var response = MiletoHttpClient.Authenticate(Urls.Authenticate, txtEmail.Text, txtPassword.Text))
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // The header is read before the using block disposes the response.
                        AuthKey.SetAuthToken(response.Headers["Auth-Token"]);
                        Globals.ThisAddIn.userEmail = txtEmail.Text;
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    lblMessage.Text = MiletoHttpClient.GetObject<ErrorResponse>(response).Error.Message;
                }
            }
            catch
            {
                lblMessage.Text = ApiCall.Unreachable;
            }
        }
    }
}
