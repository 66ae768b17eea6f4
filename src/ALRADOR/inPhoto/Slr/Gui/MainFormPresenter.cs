/*
 * Extends the shared main form presenter with camera body LCD and pop-up flash menu items, the
 * battery readout, and reopening camera settings on connect. The menu items are built in
 * CreateMainMenuItems and later enabled and checked by UpdateInterfaceInternal, so that method
 * needs them to exist. The battery updater is injected through a property and starts listening
 * once the presenter has started.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Autofac;
using Mars.Common;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.UI;
using Mars.inPhoto.Core.UI.HotKeys;
using ALRADOR.inPhoto.Slr.Gui.Properties;

namespace ALRADOR.inPhoto.Slr.Gui
{
    internal class MainFormPresenter : MainFormPresenterBase
    {
        private MenuItemAdapter miCameraBodyLcd;
        private MenuItemAdapter miPopUpFlash;

        private ApplicationController LocalAppController => (ApplicationController)ApplicationController;

        public BatteryLevelInfoUpdater BatteryLevelInfoUpdater { get; set; }
        public Func<List<MenuItemAdapter>, IHotKeyValidator> HotKeyValidatorFactory { get; set; }

        protected override void CustomizeUI(IMainForm mainForm)
        {
        }

        protected override void CreateMainMenuItems()
        {
            base.CreateMainMenuItems();

            // The new items go right after the clipboard capture item: if it sits at index 3, the
            // separator lands at 4, the LCD item at 5 and the flash item at 6.
            var index = menuCamera.Items.IndexOf(miCaptureToClipboard);

            menuCamera.Items.Insert(++index, new MenuItemSeparator());
            menuCamera.Items.Insert(++index, miCameraBodyLcd = new MenuItemAdapter(Resources.Main_CameraBodyLCD, null, 
                (s, e) => ToggleCameraBodyLcd() ));
            menuCamera.Items.Insert(++index, miPopUpFlash = new MenuItemAdapter(Resources.Main_PopUpFlash, null, 
                (s, e) => PopUpFlash() ));
        }

        protected override void ApplySettings()
        {
            base.ApplySettings();
        }

        protected override void Started()
        {
            base.Started();

            BatteryLevelInfoUpdater.Initialize();
        }

        protected override void CameraConnected(Boolean connected)
        {
            base.CameraConnected(connected);

            // The settings window reopens only when the stored setting says it was visible and the
            // main form is showing.
            if (connected && Mars.inPhoto.Core.Properties.Settings.Default.CameraSettingsVisible && IsMainFormVisible)
            {
                CameraSettingsUI.Show();
            }
        }

        protected override void UpdateInterfaceInternal(Boolean enable, Boolean allowCameraOperations)
        {
            if (IsCameraConnected)
            {
                miCameraBodyLcd.Checked = LocalAppController.CameraBodyLcdEnabled;
            }
            else
            {
                // With no camera, the battery label is blanked rather than left at its last
                // reading.
                BatteryLevelInfoUpdater.SetText(String.Empty);
            }

            miCameraBodyLcd.Enabled = allowCameraOperations;
            miPopUpFlash.Enabled = allowCameraOperations;
        }

        private async void ToggleCameraBodyLcd()
        {
            // The menu is refreshed only when the toggle reports true.
            if(await LocalAppController.ToggleCameraBodyLcd())
                UpdateInterface();
        }

        private void PopUpFlash()
        {
            LocalAppController.PopUpFlash();
        }
    }
}
