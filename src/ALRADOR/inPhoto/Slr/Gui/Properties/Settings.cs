/*
 * Holds the GUI's user settings as one shared, synchronized instance: the camera controls'
 * position, the zoom hot keys and the zoom steps.
 */
using System;
using System.Configuration;
using System.Drawing;

namespace ALRADOR.inPhoto.Slr.Gui.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so reads and writes from several threads are serialized.
        /// </summary>
        public static Settings Default { get; } = (Settings) Synchronized(new Settings());

        /// <summary>
        /// Sets every setting to its value first: Mono's provider writes the unchanged ones empty.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                // Assigning a value to itself still goes through the settings indexer, which marks
                // it as changed, so the provider writes it out.
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        /// <summary>
        /// Point's type converter turns the default text into X 660, Y 100.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("660, 100")]
        public Point CameraControlsLocation
        {
            get { return (Point) this["CameraControlsLocation"]; }
            set { this["CameraControlsLocation"] = value; }
        }

        /// <summary>
        /// Hot keys are stored in HotKey's text form. Its explicit operator splits on '+', so
        /// "Ctrl+OemMinus" gives Control true and Key OemMinus, and a name that is not a Keys value
        /// throws on parse.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Ctrl+OemMinus")]
        public String ZoomMinusHotKey
        {
            get { return (String) this["ZoomMinusHotKey"]; }
            set { this["ZoomMinusHotKey"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Ctrl+Shift+OemMinus")]
        public String ZoomMinusLargeHotKey
        {
            get { return (String) this["ZoomMinusLargeHotKey"]; }
            set { this["ZoomMinusLargeHotKey"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Ctrl+Oemplus")]
        public String ZoomPlusHotKey
        {
            get { return (String) this["ZoomPlusHotKey"]; }
            set { this["ZoomPlusHotKey"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Ctrl+Shift+Oemplus")]
        public String ZoomPlusLargeHotKey
        {
            get { return (String) this["ZoomPlusLargeHotKey"]; }
            set { this["ZoomPlusLargeHotKey"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Ctrl+Home")]
        public String ZoomMinHotKey
        {
            get { return (String) this["ZoomMinHotKey"]; }
            set { this["ZoomMinHotKey"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Ctrl+End")]
        public String ZoomMaxHotKey
        {
            get { return (String) this["ZoomMaxHotKey"]; }
            set { this["ZoomMaxHotKey"] = value; }
        }

        /// <summary>
        /// Both zoom steps are plain integers, parsed from the default texts "10" and "50".
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public Int32 ZoomStep
        {
            get { return (Int32) this["ZoomStep"]; }
            set { this["ZoomStep"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public Int32 ZoomStepLarge
        {
            get { return (Int32) this["ZoomStepLarge"]; }
            set { this["ZoomStepLarge"] = value; }
        }
    }
}
