/*
 * Drives the main window from start to close. Initialize builds the Camera and Options menus and
 * calls the subclass hooks for menu items, form customizing and settings. It then wires the
 * controller's connection and failure streams, the settings window's visibility and the form's
 * Shown, Resize and FormClosed events, and Run adds the message loop. Connection changes reach the
 * CameraConnected hook and then UpdateInterface. UpdateInterface turns the capturing field and the
 * live connection into two flags for the items, the settings window's lock and
 * UpdateInterfaceInternal. Connecting starts only once the window is shown, after Started.
 */
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mars.Common.Controls;
using Mars.inPhoto.Core.Properties;
using Mars.inPhoto.Core.Services;
using Mars.inPhoto.Core.UI.HotKeys;
using Mars.inPhoto.Slr.Gui;
using SlrSettings = ALRADOR.inPhoto.Slr.Gui.Properties.Settings;

namespace Mars.inPhoto.Core.UI
{
    /// <summary>
    /// Runs the program: builds the main menu, shows the main window, connects the camera and
    /// keeps the interface in step with the connection.
    /// </summary>
    public abstract class MainFormPresenterBase
    {
        /// <summary>
        /// Turned into a HotKey by the explicit cast in Initialize; the HotKey's ToString is what
        /// the menu shows beside the item.
        /// </summary>
        private const String CaptureToClipboardHotKey = "Ctrl+Shift+C";

        /// <summary>
        /// Protected so a subclass can add its own items to the Camera menu and reach the capture
        /// item.
        /// </summary>
        protected MenuItemAdapter menuCamera;
        protected MenuItemAdapter miCaptureToClipboard;
        private MenuItemAdapter miCameraSettings;
        /// <summary>
        /// True while a capture is under way; UpdateInterface then computes enable as false, which
        /// disables the capture and settings items until the capture returns.
        /// </summary>
        private Boolean capturing;

        /// <summary>
        /// These properties are dereferenced in Initialize and its handlers, so each must be set
        /// before Initialize runs.
        /// </summary>
        public IMainForm MainForm { get; set; }
        public IApplicationController ApplicationController { get; set; }
        public ICameraSettingsUI CameraSettingsUI { get; set; }
        public HotKeyManager HotKeyManager { get; set; }
        /// <summary>
        /// ConnectionChanged and Failed are observed on this scheduler before their handlers touch
        /// the form.
        /// </summary>
        public IScheduler Scheduler { get; set; }
        /// <summary>
        /// Called once for each fatal error, and ShowFatalError disposes the dialog it returns.
        /// </summary>
        public Func<FatalErrorDialog> FatalErrorDialogFactory { get; set; }
        public Func<ZoomOptionsForm> ZoomOptionsFormFactory { get; set; }

        protected Boolean IsCameraConnected => ApplicationController.IsCameraConnected;

        /// <summary>
        /// False when the window is hidden or minimized; the Resize handler passes it on to the
        /// camera settings window.
        /// </summary>
        protected Boolean IsMainFormVisible => Form.Visible && Form.WindowState != FormWindowState.Minimized;

        /// <summary>
        /// MainForm must be a Form, or this cast throws InvalidCastException.
        /// </summary>
        private Form Form => (Form) MainForm;

        public void Run()
        {
            // Must come first so the Shown handler is attached before Application.Run shows the
            // form; otherwise the camera would never be connected.
            Initialize();
            Application.Run(Form);
        }

        /// <summary>
        /// Everything but the message loop: the menu, the settings, and what happens once the main
        /// window is shown and when it closes.
        /// </summary>
        internal void Initialize()
        {
            // Top-level menus get no image and no click handler; only their sub-items act.
            menuCamera = new MenuItemAdapter(Resources.Main_Camera, null, null);
            menuCamera.Items.Add(miCaptureToClipboard = new MenuItemAdapter(Resources.Main_CaptureToClipboard, null,
                (s, e) => CaptureToClipboard()) { HotKey = (HotKey) CaptureToClipboardHotKey });
            menuCamera.Items.Add(miCameraSettings = new MenuItemAdapter(Resources.Main_CameraSettings, null,
                (s, e) => CameraSettingsUI.Show()));
            var menuOptions = new MenuItemAdapter(Resources.Main_Options, null, null);
            menuOptions.Items.Add(new MenuItemAdapter(Resources.Main_ZoomOptions, null,
                (s, e) => ZoomOptionsFormFactory().ShowDialog(Form)));
            // Only the capture item is registered with the hot key manager here.
            HotKeyManager.MenuItems.Add(miCaptureToClipboard);

            // Runs before AddRange, while menuCamera already holds the capture and settings items,
            // so a subclass can insert between or around them.
            CreateMainMenuItems();
            MainForm.MainMenu.Items.AddRange(new[] { menuCamera.Item, menuOptions.Item });
            CustomizeUI(MainForm);
            // Runs after CustomizeUI, so settings can be applied to controls a subclass has just
            // added.
            ApplySettings();

            // CameraConnected runs first so a subclass can update its state before the flags are
            // recomputed; UpdateInterface reads the connection from the controller, not from the
            // pushed value.
            ApplicationController.ConnectionChanged.ObserveOn(Scheduler).Subscribe(connected =>
            {
                CameraConnected(connected);
                UpdateInterface();
            });
            ApplicationController.Failed.ObserveOn(Scheduler).Subscribe(_ => ShowFatalError());
            // Not moved onto Scheduler; each change is stored and saved at once rather than only
            // when the program closes.
            CameraSettingsUI.FormVisible.Subscribe(visible =>
            {
                Settings.Default.CameraSettingsVisible = visible;
                Settings.Default.Save();
            });

            // Connecting waits until the window is shown and Started has run, so a failure dialog
            // has a visible owner.
            Form.Shown += (s, e) =>
            {
                Started();
                ApplicationController.Connect();
            };
            Form.Resize += (s, e) => CameraSettingsUI.SetVisible(IsMainFormVisible);
            // The camera is disconnected before both settings stores are saved.
            Form.FormClosed += (s, e) =>
            {
                ApplicationController.Disconnect();
                Settings.Default.Save();
                SlrSettings.Default.Save();
            };
            // Sets the starting state: unless the controller already reports a connection, the
            // capture and settings items begin disabled.
            UpdateInterface();
        }

        protected virtual void CustomizeUI(IMainForm mainForm)
        {
        }

        protected virtual void CreateMainMenuItems()
        {
        }

        protected virtual void ApplySettings()
        {
        }

        protected virtual void Started()
        {
        }

        protected virtual void CameraConnected(Boolean connected)
        {
        }

        protected virtual void UpdateInterfaceInternal(Boolean enable, Boolean allowCameraOperations)
        {
        }

        /// <summary>
        /// Example: not capturing and connected gives enable true and allowCameraOperations true;
        /// capturing gives false for both; not capturing and disconnected gives true and false, and
        /// the settings window is locked whenever camera operations are not allowed.
        /// </summary>
        protected void UpdateInterface()
        {
            var enable = !capturing;
            var allowCameraOperations = enable && IsCameraConnected;

            miCaptureToClipboard.Enabled = allowCameraOperations;
            miCameraSettings.Enabled = allowCameraOperations;
            CameraSettingsUI.SetLocked(!allowCameraOperations);

            UpdateInterfaceInternal(enable, allowCameraOperations);
        }

        /// <summary>
        /// The camera works on a worker thread; the picture goes to the clipboard on the UI thread.
        /// </summary>
        private async void CaptureToClipboard()
        {
            // The flag is set and the interface updated before the await, so the items are already
            // disabled while Capture runs on a pool thread.
            capturing = true;
            UpdateInterface();

            // Awaiting from the UI thread resumes on the WinForms synchronization context, so the
            // code below runs on the UI thread, where Clipboard needs it.
            var image = await Task.Run(() => ApplicationController.Capture());

            // Reset before the null check, so the items come back even when no picture was taken.
            capturing = false;
            UpdateInterface();
            if (image != null)
            {
                Clipboard.SetImage(image);
            }
        }

        /// <summary>
        /// Retry connects again; any other answer goes on without a camera.
        /// </summary>
        private void ShowFatalError()
        {
            // A fresh dialog is made for each failure and disposed once it closes.
            using (var dialog = FatalErrorDialogFactory())
            {
                if (dialog.ShowDialog(Form) == DialogResult.Retry)
                {
                    // A new attempt can fail again, and Failed then shows another dialog.
                    ApplicationController.Connect();
                }
            }
        }
    }
}
