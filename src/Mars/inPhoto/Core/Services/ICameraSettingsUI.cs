using System;

namespace Mars.inPhoto.Core.Services
{
    /// <summary>
    /// The camera settings window.
    /// </summary>
    public interface ICameraSettingsUI
    {
        /// <summary>
        /// True when the window is opened, false when the user closes it.
        /// </summary>
        IObservable<Boolean> FormVisible { get; }

        void Show();
        void Close();
        void SetLocked(Boolean locked);
        void SetVisible(Boolean visible);
    }
}
