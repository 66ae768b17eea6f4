/*
 * Builds an ErrorReport from the controller's LastError and mails its text through the SMTP host
 * and port in the settings.
 */
using System.Net.Mail;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Services
{
    /// <summary>
    /// Reports the camera's last error; sends the report through the SMTP server of the settings.
    /// </summary>
    public class HelpService : IHelpService, IService
    {
        private readonly IApplicationController applicationController;

        public HelpService(IApplicationController applicationController)
        {
            this.applicationController = applicationController;
        }

        public ErrorReport CreateErrorReport()
        {
            // LastError is null when nothing has failed yet; the report then has an empty error
            // line.
            return new ErrorReport(applicationController.LastError);
        }

        public void SendErrorReport()
        {
            var settings = Settings.Default;
            // The client is disposed after the one Send, and a send failure surfaces as an
            // exception to the caller.
            using (var client = new SmtpClient(settings.SmtpHost, settings.SmtpPort))
            {
                client.Send(settings.ErrorReportFrom, settings.ErrorReportTo, Resources.ErrorReport_Subject,
                    CreateErrorReport().GetTextReport());
            }
        }
    }
}
