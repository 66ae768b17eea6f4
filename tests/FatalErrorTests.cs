/*
 * Starts the program with the camera's first session open failing, so the fatal error dialog
 * appears. One test checks the dialog's details panel and that Reconnect brings the camera up. The
 * other checks that Send report mails the report to a small SMTP listener on the loopback port
 * from settings, and that the program then goes on with the camera disconnected.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mars.inPhoto.Slr.Gui;
using Xunit;
using CoreSettings = Mars.inPhoto.Core.Properties.Settings;

namespace Tests
{
    public class FatalErrorTests
    {
        [Fact]
        public void DetailsShowTheReportAndReconnectConnectsAgain()
        {
            // The fault is used up by the first open, so the reconnect succeeds.
            using (var app = new App("open"))
            {
                String report = null;
                Int32 initialHeight = 0, expandedHeight = 0, collapsedHeight = 0;
                // Registered first because the dialog opens modally from the failure; all
                // measurements are taken inside that modal loop.
                App.OnForm<FatalErrorDialog>(dialog =>
                {
                    var details = App.Find<Button>(dialog, "btnDetails");
                    initialHeight = dialog.Height;
                    details.PerformClick();
                    expandedHeight = dialog.Height;
                    report = App.Find<TextBox>(dialog, "txtDetails").Text;
                    details.PerformClick();
                    collapsedHeight = dialog.Height;
                    App.Find<Button>(dialog, "btnReconnect").PerformClick();
                });

                // The battery level appears only once the second connection has worked.
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 80");
                Assert.Equal(450, expandedHeight);
                Assert.Equal(initialHeight, collapsedHeight);
                Assert.Contains("Error: System.InvalidOperationException: The camera did not answer", report);
                // The report carries the exception's type, message and stack trace.
                Assert.Contains("at SlrSdk.CameraDevice.OpenSession", report);
            }
        }

        [Fact]
        public void SendReportMailsTheReportAndTheProgramGoesOnWithoutCamera()
        {
            // Started before App so that the mail connection finds a listener on the configured
            // port.
            var listener = new TcpListener(IPAddress.Loopback, CoreSettings.Default.SmtpPort);
            listener.Start();
            try
            {
                // ReceiveMail blocks in AcceptTcpClient, so it runs on a pool thread while this
                // thread pumps messages.
                var mail = Task.Run(() => ReceiveMail(listener));
                using (var app = new App("open"))
                {
                    App.OnForm<FatalErrorDialog>(dialog => App.Find<Button>(dialog, "btnSendReport").PerformClick());

                    App.WaitFor(() => mail.IsCompleted);
                    Assert.Contains("Subject: Camera error report", mail.Result);
                    Assert.Contains("Error: System.InvalidOperationException: The camera did not answer", mail.Result);
                    App.WaitFor(() => app.Owned<FatalErrorDialog>() == null);
                    Assert.False(app.Controller.IsCameraConnected);
                    // Capture stays disabled because the program goes on without a connection.
                    Assert.False(app.Item("Capture to clipboard").Enabled);
                }
            }
            finally
            {
                // In finally so the port is freed even when an assertion fails.
                listener.Stop();
            }
        }

        /// <summary>
        /// Takes one mail as an SMTP server does and returns its data.
        /// </summary>
        private static String ReceiveMail(TcpListener listener)
        {
            // Example exchange: greeting 220, then EHLO, MAIL FROM and RCPT TO each get 250, DATA
            // gets 354, body lines are collected, the lone "." gets 250 and ends data mode, and
            // QUIT ends the loop with 221.
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream);
                var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                var data = new StringBuilder();
                var inData = false;
                writer.WriteLine("220 localhost");
                // A closed connection (null line) also ends the loop, and so does any line
                // starting with QUIT, even inside the data.
                for (var line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                {
                    if (inData && line != ".")
                    {
                        data.AppendLine(line);
                        continue;
                    }
                    // The "." line reaches here too, is answered 250, and resets inData because it
                    // does not start with DATA.
                    writer.WriteLine(line.StartsWith("DATA") ? "354 go on" : "250 OK");
                    inData = line.StartsWith("DATA");
                }
                writer.WriteLine("221 bye");
                return data.ToString();
            }
        }
    }
}
