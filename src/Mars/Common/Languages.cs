using System.Globalization;
using System.Threading;

namespace Mars.Common
{
    /// <summary>
    /// The language the user interface speaks.
    /// </summary>
    public static class Languages
    {
        /// <summary>
        /// The UI thread's culture; the program sets it when it starts.
        /// </summary>
        public static CultureInfo UICulture { get; set; } = CultureInfo.CurrentUICulture;

        /// <summary>
        /// Gives the calling thread the UI's culture, so what it shows speaks the UI's language.
        /// </summary>
        public static void AdjustCurrentThreadCulture()
        {
            Thread.CurrentThread.CurrentUICulture = UICulture;
        }
    }
}
