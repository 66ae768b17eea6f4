/*
 * Drives the camera settings window of the running program. The tests check that it shows the
 * camera's values and sends edits to the device, and that it empties while disconnected and
 * refills on reconnect. They also check that it remembers where it was moved and whether the user
 * left it open.
 */
using System.Drawing;
using System.Windows.Forms;
using ALRADOR.inPhoto.Slr.Gui;
using Autofac;
using Mars.inPhoto.Core.Services;
using Xunit;
using CoreSettings = Mars.inPhoto.Core.Properties.Settings;

namespace Tests
{
    public class CameraSettingsTests
    {
        /// <summary>
        /// The item becomes enabled only once the camera is connected; Owned gives null unless the
        /// main window owns the settings window.
        /// </summary>
        private static CameraSettingsForm OpenSettings(App app)
        {
            App.WaitFor(() => app.Item("Camera settings").Enabled);
            app.Item("Camera settings").PerformClick();
            return app.Owned<CameraSettingsForm>();
        }

        [Fact]
        public void SettingsWindowShowsTheCameraAndSendsChangesToIt()
        {
            using (var app = new App())
            {
                var form = OpenSettings(app);
                var tv = App.Find<ComboBox>(form, "cbTv");
                // The camera starts at 1/125 and 5200 K.
                Assert.Equal("1/125", tv.SelectedItem);
                Assert.Equal("5200 K", App.Find<TextBox>(form, "tbColorTemp").Text);

                tv.SelectedItem = "1/250";
                App.Find<CheckBox>(form, "chkAutofocus").Checked = false;
                App.Find<TrackBar>(form, "tbrColorTemp").Value = 6000;
                // The lens move is checked through the camera's printed log line, "MoveDriveLens
                // -3".
                App.Find<Button>(form, "btnFocusNear3").PerformClick();
                // Registered before the click because the click opens the shift dialog modally and
                // returns only after it closes; the timer fires inside that modal loop.
                App.OnForm<WhiteBalanceShiftForm>(dialog =>
                {
                    dialog.Shift = new Point(2, -1);
                    dialog.DialogResult = DialogResult.OK;
                });
                App.Find<Button>(form, "btnSetShift").PerformClick();

                var device = app.Controller.Camera.Device;
                // Checked right away: setting a control's value reaches the device before the
                // setter returns.
                Assert.Equal("1/250", device.TV);
                Assert.Equal(6000u, device.ColorTemperature);
                Assert.Equal(new Point(2, -1), device.WhiteBalanceShift);
                Assert.Contains("camera: MoveDriveLens -3", app.Log);
                // Waited for because the camera raises PropertyChanged on its own thread, so the
                // read-only fields update later; the shift shows X as B-A and Y as M-G.
                App.WaitFor(() => App.Find<TextBox>(form, "tbAFMode").Text == "Manual focus"
                                  && App.Find<TextBox>(form, "tbWBShift").Text == "B-A: 2, M-G: -1");
            }
        }

        [Fact]
        public void SettingsWindowLeftOpenEmptiesWithoutCameraAndComesBackOnConnect()
        {
            using (var app = new App())
            {
                // Set after App cleared it, and the window is expected to open without a click;
                // WaitFor polls until it does.
                CoreSettings.Default.CameraSettingsVisible = true;
                CameraSettingsForm form = null;
                App.WaitFor(() => (form = app.Owned<CameraSettingsForm>()) != null);
                var tv = App.Find<ComboBox>(form, "cbTv");
                App.WaitFor(() => tv.Enabled);

                app.Controller.Disconnect();
                // While disconnected the list is both disabled and emptied, not just disabled.
                App.WaitFor(() => !tv.Enabled && tv.Items.Count == 0);

                app.Controller.Connect();
                App.WaitFor(() => tv.Enabled && "1/125".Equals(tv.SelectedItem));
            }
        }

        [Fact]
        public void SettingsWindowOpensWhereItWasLastMovedAndForgetsBeingOpenOnlyWhenTheUserClosesIt()
        {
            using (var app = new App())
            {
                var form = OpenSettings(app);
                Assert.True(CoreSettings.Default.CameraSettingsVisible);
                form.Location = new Point(123, 45);
                // Closing through ICameraSettingsUI keeps the remembered open state, while the
                // user's own Close in the next step clears it.
                app.Container.Resolve<ICameraSettingsUI>().Close();
                Assert.True(CoreSettings.Default.CameraSettingsVisible);

                form = OpenSettings(app);
                Assert.Equal(new Point(123, 45), form.Location);
                form.Close();
                Assert.False(CoreSettings.Default.CameraSettingsVisible);
            }
        }

        [Fact]
        public void SettingsWindowShowsATemperatureBeyondItsTrackbarWithoutChangingIt()
        {
            using (var app = new App())
            {
                var form = OpenSettings(app);
                var device = app.Controller.Camera.Device;
                // 2500 K is the lowest value the camera accepts, and the test's name places it
                // beyond the window's trackbar.
                device.SetColorTemperature(2500);
                App.WaitFor(() => App.Find<TextBox>(form, "tbColorTemp").Text == "2500 K");
                // A second change to wait on gives the window time to write back any value, so the
                // following assertion is not just early.
                device.SetWhiteBalanceShift(new Point(1, 1));
                App.WaitFor(() => App.Find<TextBox>(form, "tbWBShift").Text == "B-A: 1, M-G: 1");
                Assert.Equal(2500u, device.ColorTemperature);
            }
        }
    }
}
