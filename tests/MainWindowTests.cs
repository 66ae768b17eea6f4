/*
 * Checks the main window's menu and status bar against the camera. Items and the battery level
 * appear on connection, and menu actions reach the device. Everything is disabled and cleared on
 * disconnect, and a failed capture shows its dialog without spending battery.
 */
using System.Linq;
using System.Windows.Forms;
using Mars.inPhoto.Slr.Gui;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void CameraMenuAndBatteryLevelShowOnceTheCameraConnects()
        {
            using (var app = new App())
            {
                // 80 is the camera's starting battery level.
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 80");

                var camera = (ToolStripMenuItem) app.Form.MainMenu.Items[0];
                // The empty text belongs to the separator between the capture item and the camera
                // items.
                Assert.Equal(new[] { "Capture to clipboard", "", "Camera body LCD", "Pop-up flash", "Camera settings" },
                    camera.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.True(app.Item("Camera body LCD").Checked);
            }
        }

        [Fact]
        public void CaptureToClipboardTakesAPictureAndLowersTheBatteryLevel()
        {
            using (var app = new App())
            {
                App.WaitFor(() => app.Item("Capture to clipboard").Enabled);
                // Cleared first, so ContainsImage below can only come from this capture.
                Clipboard.Clear();

                app.Item("Capture to clipboard").PerformClick();

                // Each successful capture lowers the battery by one, 80 to 79; both conditions are
                // waited on together because the clipboard is set only after the capture returns.
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 79" && Clipboard.ContainsImage());
            }
        }

        [Fact]
        public void CameraBodyLcdSwitchesTheCamerasLcd()
        {
            using (var app = new App())
            {
                App.WaitFor(() => app.Item("Camera body LCD").Enabled);

                app.Item("Camera body LCD").PerformClick();

                App.WaitFor(() => !app.Item("Camera body LCD").Checked);
                Assert.False(app.Controller.CameraBodyLcdEnabled);
            }
        }

        [Fact]
        public void PopUpFlashPopsTheCamerasFlash()
        {
            using (var app = new App())
            {
                App.WaitFor(() => app.Item("Pop-up flash").Enabled);

                app.Item("Pop-up flash").PerformClick();

                // Asserted at once, with no wait, so the device call must happen within the click.
                Assert.Contains("camera: PopUpFlash", app.Log);
            }
        }

        [Fact]
        public void WithoutCameraItsItemsAreDisabledAndTheBatteryLevelCleared()
        {
            using (var app = new App())
            {
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 80");

                app.Controller.Disconnect();

                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "");
                Assert.All(new[] { "Capture to clipboard", "Camera body LCD", "Pop-up flash", "Camera settings" },
                    text => Assert.False(app.Item(text).Enabled));
            }
        }

        [Fact]
        public void CaptureErrorShowsTheDialogAndTheNextCaptureWorks()
        {
            // The capture fault makes only the first capture raise CaptureError and return no
            // picture, without spending battery.
            using (var app = new App("capture"))
            {
                App.WaitFor(() => app.Item("Capture to clipboard").Enabled);
                var dialogShown = false;
                // Registered before the click because the error dialog is modal.
                App.OnForm<CaptureErrorDialog>(dialog =>
                {
                    dialogShown = true;
                    App.Find<Button>(dialog, "btnOK").PerformClick();
                });

                app.Item("Capture to clipboard").PerformClick();
                App.WaitFor(() => dialogShown && !Application.OpenForms.OfType<CaptureErrorDialog>().Any());
                Assert.Equal("B: 80", app.Form.BatteryLevelStatus.Text);

                // The item comes back only after the failed capture has returned and reset the
                // capturing flag.
                App.WaitFor(() => app.Item("Capture to clipboard").Enabled);
                app.Item("Capture to clipboard").PerformClick();
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 79");
            }
        }
    }
}
