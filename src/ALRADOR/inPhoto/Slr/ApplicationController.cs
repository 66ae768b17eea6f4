/*
 * Wraps one CameraDevice, kept for the controller's whole life, and turns its events into three
 * observable streams: property ids, connection state and failures. Connect opens the session,
 * creates the SlrCamera and replays every property id so subscribers can load current values. A
 * Disconnect call and the device's ConnectionLost event both go through EndSession, and a lost
 * connection also publishes its error. Fail sets LastError and publishes on Failed together, so
 * LastError holds the failure Failed reported last. Capture, flash and body LCD commands go
 * straight to the device.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Mars.inPhoto.Core;
using SlrSdk;

namespace ALRADOR.inPhoto.Slr
{
    /// <summary>
    /// Connects the camera and carries out the program's camera commands.
    /// </summary>
    [ServiceMeta(RegisterSelf = true)]
    public class ApplicationController : IApplicationController, IService
    {
        private readonly CameraDevice device = new CameraDevice();
        private readonly Subject<UInt32> cameraPropertyChanged = new Subject<UInt32>();
        private readonly Subject<Boolean> connectionChanged = new Subject<Boolean>();
        private readonly Subject<Exception> failed = new Subject<Exception>();

        public ApplicationController(ICameraErrorHanlder cameraErrorHanlder)
        {
            // Forwards every device property change to the stream, whether or not a session is
            // open.
            device.PropertyChanged += (s, id) => cameraPropertyChanged.OnNext(id);
            // The device raises this on its own thread, where the handler may wait for the user.
            device.CaptureError += (s, e) => cameraErrorHanlder.HandleError();
            // Reaches EndSession with an error, so subscribers get false on ConnectionChanged and
            // then the exception on Failed.
            device.ConnectionLost += (s, e) => EndSession(new IOException("The connection to the camera was lost."));
        }

        /// <summary>
        /// The camera of the open session; null when none is connected.
        /// </summary>
        public SlrCamera Camera { get; private set; }

        public IObservable<UInt32> CameraPropertyChanged => cameraPropertyChanged;
        public IObservable<Boolean> ConnectionChanged => connectionChanged;
        public IObservable<Exception> Failed => failed;
        public Exception LastError { get; private set; }
        public Boolean IsCameraConnected => Camera != null;
        public Int32 BatteryLevel => device.BatteryLevel;
        public Boolean CameraBodyLcdEnabled => device.BodyLcdEnabled;

        /// <summary>
        /// Opens the session and reports every property once as changed.
        /// </summary>
        public void Connect()
        {
            // On a failed open, Camera keeps its value, ConnectionChanged stays silent and only
            // Failed fires.
            try
            {
                device.OpenSession();
            }
            catch (Exception e)
            {
                Fail(e);
                return;
            }
            // Camera is set before the true notification, so subscribers already see
            // IsCameraConnected as true.
            Camera = new SlrCamera(device);
            connectionChanged.OnNext(true);
            foreach (var id in CameraDevice.PropertyIds)
            {
                cameraPropertyChanged.OnNext(id);
            }
        }

        public void Disconnect()
        {
            device.CloseSession();
            EndSession(null);
        }

        public Image Capture()
        {
            return device.TakePicture();
        }

        /// <summary>
        /// True when the camera took the change.
        /// </summary>
        public Task<Boolean> ToggleCameraBodyLcd()
        {
            // Runs on a pool thread. The result compares the LCD state read back after the set
            // with the one requested, so a camera that ignored the set gives false.
            return Task.Run(() =>
            {
                var enable = !device.BodyLcdEnabled;
                device.SetBodyLcd(enable);
                return device.BodyLcdEnabled == enable;
            });
        }

        public void PopUpFlash()
        {
            device.PopUpFlash();
        }

        private void EndSession(Exception error)
        {
            // Camera is cleared before Finish, so PlayingFinished handlers already see
            // IsCameraConnected as false.
            var camera = Camera;
            Camera = null;
            camera?.Finish();
            connectionChanged.OnNext(false);
            if (error != null)
            {
                Fail(error);
            }
        }

        private void Fail(Exception error)
        {
            LastError = error;
            failed.OnNext(error);
        }
    }
}
