namespace Mars.inPhoto.Core.Services
{
    public interface IHelpService
    {
        /// <summary>
        /// The report of the error that led to the fatal error dialog.
        /// </summary>
        ErrorReport CreateErrorReport();

        /// <summary>
        /// Mails the error report to the support address.
        /// </summary>
        void SendErrorReport();
    }
}
