/*
 * Looks up the GUI's localized strings by property name, so each read follows the current thread's
 * UI culture.
 */
using System;
using System.Resources;

namespace ALRADOR.inPhoto.Slr.Gui.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager(typeof(Resources));

        internal static String Main_CameraBodyLCD => ResourceManager.GetString(nameof(Main_CameraBodyLCD));
        internal static String Main_PopUpFlash => ResourceManager.GetString(nameof(Main_PopUpFlash));
    }
}
