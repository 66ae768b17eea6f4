using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.Services
{
    /// <summary>
    /// What is known of an error: the program, the system, the time and the error itself.
    /// </summary>
    public class ErrorReport
    {
        private readonly Exception error;
        private readonly DateTime time = DateTime.UtcNow;

        public ErrorReport(Exception error)
        {
            this.error = error;
        }

        public String GetTextReport()
        {
            return new StringBuilder()
                .AppendLine("Program: " + Application.ProductName + " " + Application.ProductVersion)
                .AppendLine("System: " + Environment.OSVersion)
                .AppendLine("Runtime: " + RuntimeInformation.FrameworkDescription)
                .AppendLine("Time: " + time.ToString("u"))
                .AppendLine("Error: " + error)
                .ToString();
        }
    }
}
