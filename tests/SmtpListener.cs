/*
 * A minimal SMTP server on the loopback address accepts one client on a background thread and
 * keeps the body of the message it receives. The constructor starts listening and serving, and
 * tests read Port to connect and Message once sending is done. FreePort separately finds a port
 * where nothing listens.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Mileto.Tests
{
    /// <summary>
    /// A one-message SMTP server on 127.0.0.1 for the e-mail tests; Message holds what it received.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back after Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Thread _thread;

        public SmtpListener()
        {
            _listener.Start();
            // A background thread cannot keep the process alive if no client ever connects.
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public string Message { get; private set; }

        /// <summary>
        /// Binds to port 0, reads the chosen port, then stops, so the returned port is unused at
        /// that moment.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void Serve()
        {
            // Dispose stops the listener, which makes a pending accept throw, and the empty catch
            // lets the thread end quietly.
            try
            {
                using (var client = _listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.ASCII))
                using (var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                {
                    writer.WriteLine("220 test");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Each command other than DATA and QUIT is answered with 250, so the
                        // client's handshake always succeeds.
                        if (line.StartsWith("DATA"))
                        {
                            writer.WriteLine("354 go on");
                            var data = new StringBuilder();
                            // Lines are collected until the lone dot that ends the message body,
                            // or until the stream closes.
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.AppendLine(line);
                            Message = data.ToString();
                            writer.WriteLine("250 ok");
                        }
                        else if (line.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else
                        {
                            writer.WriteLine("250 ok");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
