using System;
using SlrSdk;

namespace ALRADOR.inPhoto.Slr
{
    /// <summary>
    /// One session with the camera: its property changes until the session ends.
    /// </summary>
    public class SlrCamera
    {
        public SlrCamera(CameraDevice device)
        {
            Device = device;
            Device.PropertyChanged += Device_PropertyChanged;
        }

        public CameraDevice Device { get; }

        /// <summary>
        /// The id of the property that changed; raised on the camera's thread.
        /// </summary>
        public event EventHandler<UInt32> PropertyChanged;

        /// <summary>
        /// The session has ended; the camera is gone.
        /// </summary>
        public event EventHandler PlayingFinished;

        internal void Finish()
        {
            Device.PropertyChanged -= Device_PropertyChanged;
            PlayingFinished?.Invoke(this, EventArgs.Empty);
        }

        private void Device_PropertyChanged(Object sender, UInt32 e)
        {
            PropertyChanged?.Invoke(this, e);
        }
    }
}
