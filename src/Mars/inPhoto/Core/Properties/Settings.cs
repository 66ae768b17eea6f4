/*
 * Holds the core settings as one shared, synchronized instance: whether the camera settings window
 * is shown, and the SMTP server and addresses for error mail.
 */
using System;
using System.Configuration;

namespace Mars.inPhoto.Core.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings) Synchronized(new Settings());

        /// <summary>
        /// User scoped, so it can be written and saved per user.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public Boolean CameraSettingsVisible
        {
            get { return (Boolean) this["CameraSettingsVisible"]; }
            set { this["CameraSettingsVisible"] = value; }
        }

        /// <summary>
        /// The application-scoped settings have getters only; their values come from the
        /// application configuration or these defaults, such as localhost on port 8025.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("localhost")]
        public String SmtpHost
        {
            get { return (String) this["SmtpHost"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("8025")]
        public Int32 SmtpPort
        {
            get { return (Int32) this["SmtpPort"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("camera-control@localhost")]
        public String ErrorReportFrom
        {
            get { return (String) this["ErrorReportFrom"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("support@localhost")]
        public String ErrorReportTo
        {
            get { return (String) this["ErrorReportTo"]; }
        }
    }
}
