/*
 * xUnit tests drive the zoom options dialog and hot key handling through the running App wrapper.
 * Each test registers a handler with App.OnForm before clicking the menu item that opens the
 * dialog, and that handler drives the form's controls by name. Saved values go through
 * SlrSettings.Default and are checked again in a fresh App. The last test presses the capture hot
 * key in two windows and waits for the battery status text to change after each press.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ALRADOR.inPhoto.Slr.Gui;
using Mars.Common.Controls;
using Mars.inPhoto.Core.UI;
using Mars.inPhoto.Slr.Gui;
using Xunit;
using SlrSettings = ALRADOR.inPhoto.Slr.Gui.Properties.Settings;

namespace Tests
{
    public class ZoomOptionsTests
    {
        [Fact]
        public void OkStoresTheStepsAndTheHotKeysPressedAndTheyComeBackAfterARestart()
        {
            // Known starting values, so the later assertions can only pass if OK saved the new
            // ones.
            SlrSettings.Default.ZoomStep = 10;
            SlrSettings.Default.ZoomMaxHotKey = "Ctrl+End";
            using (var app = new App())
            {
                App.OnForm<ZoomOptionsForm>(form =>
                {
                    App.Find<NumericUpDown>(form, "udStep").Value = 25;
                    var edit = App.Find<HotKeyEdit>(form, "hotKeyZoomMax");
                    // OnKeyDown is not public, so reflection calls it to feed the edit a key press
                    // the way typing would.
                    typeof(HotKeyEdit).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(edit, new Object[] { new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F12) });
                    App.Find<Button>(form, "btnOK").PerformClick();
                });
                // The handler has to be registered before this click, because the click is what
                // brings up the dialog.
                app.Item("Zoom options...").PerformClick();
            }
            // Reload discards the in-memory values, so the second App reads what was actually
            // stored.
            SlrSettings.Default.Reload();

            using (var app = new App())
            {
                // These locals are filled inside the handler and only asserted after the click
                // returns.
                Decimal step = 0;
                String hotKey = null;
                App.OnForm<ZoomOptionsForm>(form =>
                {
                    step = App.Find<NumericUpDown>(form, "udStep").Value;
                    hotKey = App.Find<HotKeyEdit>(form, "hotKeyZoomMax").Text;
                    App.Find<Button>(form, "btnCancel").PerformClick();
                });
                app.Item("Zoom options...").PerformClick();

                Assert.Equal(25, step);
                Assert.Equal("Ctrl+Shift+F12", hotKey);
            }
        }

        [Fact]
        public void AHotKeyThatAMenuItemUsesIsRefusedAndTheDialogStaysOpen()
        {
            SlrSettings.Default.ZoomMinHotKey = "Ctrl+Home";
            using (var app = new App())
            {
                var refused = false;
                var stayedOpen = false;
                App.OnForm<ZoomOptionsForm>(form =>
                {
                    var edit = App.Find<HotKeyEdit>(form, "hotKeyZoomMin");
                    // The third test shows that this combination triggers a capture, so it is
                    // already taken.
                    edit.HotKey = (HotKey) "Ctrl+Shift+C";
                    // Under Mono both the OK button's DialogResult and its Click close the form,
                    // so the message comes twice.
                    Action<Form> closeMessage = null;
                    // The handler registers itself again so the second message box is also closed;
                    // declaring it as null first lets the lambda refer to itself.
                    closeMessage = message =>
                    {
                        refused = true;
                        message.DialogResult = DialogResult.OK;
                        App.OnForm(closeMessage, other => other.GetType().Name == "MessageBoxForm");
                    };
                    App.OnForm(closeMessage, other => other.GetType().Name == "MessageBoxForm");
                    App.Find<Button>(form, "btnOK").PerformClick();
                    // Lets the pending messages run before Visible is read.
                    Application.DoEvents();
                    stayedOpen = form.Visible;
                    edit.HotKey = new HotKey();
                    form.Close();
                });
                app.Item("Zoom options...").PerformClick();

                Assert.True(refused);
                Assert.True(stayedOpen);
                // The edit was cleared before Close, so the stored hot key is expected to be
                // empty.
                Assert.Equal("", SlrSettings.Default.ZoomMinHotKey);
            }
        }

        [Fact]
        public void TheCaptureHotKeyRunsFromTheMainWindowAndTheSettingsWindow()
        {
            using (var app = new App())
            {
                // The click would do nothing until the item is enabled.
                App.WaitFor(() => app.Item("Camera settings").Enabled);
                app.Item("Camera settings").PerformClick();
                var hotKey = Keys.Control | Keys.Shift | Keys.C;

                Assert.True(app.PressKey(app.Form, hotKey));
                // The battery text drops from 79 to 78 across the two presses, which shows that
                // each capture ran.
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 79" && app.Item("Capture to clipboard").Enabled);
                Assert.True(app.PressKey(app.Owned<CameraSettingsForm>(), hotKey));
                App.WaitFor(() => app.Form.BatteryLevelStatus.Text == "B: 78");
                // A combination with no action assigned must report that it was not handled.
                Assert.False(app.PressKey(app.Form, Keys.Control | Keys.D));
            }
        }
    }
}
