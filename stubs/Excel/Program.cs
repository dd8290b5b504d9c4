// Stand-in for Excel and the VSTO runtime: the program that loads the add-in. Not rebuilt, see Host.cs.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ExcelStandIn
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: Excel.exe <add-in dll> [book.csv]");
                return 2;
            }

            string addIn = Path.GetFullPath(args[0]);
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                // As VSTO does, the add-in runs in a domain of its own that reads its own .dll.config.
                var setup = new AppDomainSetup
                {
                    ApplicationBase = Path.GetDirectoryName(addIn),
                    ConfigurationFile = addIn + ".config"
                };
                var domain = AppDomain.CreateDomain(Path.GetFileName(addIn), null, setup);
                return domain.ExecuteAssembly(typeof(Program).Assembly.Location, args);
            }

            var host = new Host(args.Length > 1 ? Path.GetFullPath(args[1]) : null);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => Console.WriteLine("The add-in raised an error: " + e.Exception);
            var loop = new WindowsFormsSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(loop);
            host.LoadAddIn(Assembly.LoadFrom(addIn));
            Console.WriteLine("Excel stand-in with " + Path.GetFileName(addIn) + ". Commands: ribbon | press <button label> | sheets | sheet [name] | quit");

            // Each typed command runs on the Windows Forms loop, one at a time.
            new Thread(() =>
            {
                bool goOn = true;
                while (goOn)
                {
                    Console.Write("> ");
                    string line = Console.ReadLine();
                    loop.Send(state => goOn = line != null && host.Execute(line, Console.Out), null);
                }
                loop.Post(state =>
                {
                    host.Shutdown();
                    Application.ExitThread();
                }, null);
            }) { IsBackground = true }.Start();
            Application.Run();
            return 0;
        }
    }
}
