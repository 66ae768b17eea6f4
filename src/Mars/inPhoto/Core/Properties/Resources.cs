/*
 * Looks up the core's localized strings by property name, following the current thread's UI
 * culture. The first five label the menus and the options, and the last two serve the hot key
 * warning and the error mail.
 */
using System;
using System.Resources;

namespace Mars.inPhoto.Core.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(Resources));

        internal static String Main_Camera => ResourceManager.GetString(nameof(Main_Camera));
        internal static String Main_CaptureToClipboard => ResourceManager.GetString(nameof(Main_CaptureToClipboard));
        internal static String Main_CameraSettings => ResourceManager.GetString(nameof(Main_CameraSettings));
        internal static String Main_Options => ResourceManager.GetString(nameof(Main_Options));
        internal static String Main_ZoomOptions => ResourceManager.GetString(nameof(Main_ZoomOptions));
        /// <summary>
        /// A format string: HotKeyValidator fills {0} with the hot key text and {1} with the
        /// clashing menu item's text without '&amp;'.
        /// </summary>
        internal static String HotKeys_AlreadyUsed => ResourceManager.GetString(nameof(HotKeys_AlreadyUsed));
        /// <summary>
        /// Subject line of the mail HelpService sends.
        /// </summary>
        internal static String ErrorReport_Subject => ResourceManager.GetString(nameof(ErrorReport_Subject));
    }
}
