using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExcelStandIn;

namespace Mileto.Tests
{
    /// <summary>
    /// Plays the host as stubs/Excel does: the API stand-in, a sheet, the add-in started with its ribbon.
    /// </summary>
    public sealed class AddInSession : IDisposable
    {
        private readonly string _book = Path.GetTempFileName();

        public AddInSession(string csv = "Store,City\nEast,Boise\nWest,Reno\n")
        {
            File.WriteAllText(_book, csv);
            Excel = new Host(_book);
            Excel.LoadAddIn(typeof(Excel2013AddIn.ThisAddIn).Assembly);
        }

        public ApiHost Api { get; } = new ApiHost();

        public Host Excel { get; }

        /// <summary>
        /// Presses a ribbon button; returns what the host printed.
        /// </summary>
        public string Press(string label)
        {
            var output = new StringWriter();
            Excel.Press(label, output);
            return output.ToString();
        }

        /// <summary>
        /// Acts on a modal dialog from the message loop once it shows.
        /// </summary>
        public void WhenShown(string name, Action<Form> act)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Form(name);
                if (form != null && form.Visible)
                {
                    Application.Idle -= idle;
                    act(form);
                }
            };
            Application.Idle += idle;
        }

        public static Form Form(string name)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name);
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Login(Form form, string email, string password)
        {
            Control<TextBox>(form, "txtEmail").Text = email;
            Control<TextBox>(form, "txtPassword").Text = password;
            Control<Button>(form, "btnLogin").PerformClick();
        }

        /// <summary>
        /// Signs in as ann through Upload and closes the upload dialog.
        /// </summary>
        public void SignIn()
        {
            WhenShown("Login", form => Login(form, "ann@example.com", "maps4ann"));
            Press("Upload");
            Form("InputRangeDialog").Close();
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            Excel.Shutdown();
            Api.Dispose();
            File.Delete(_book);
        }
    }
}
