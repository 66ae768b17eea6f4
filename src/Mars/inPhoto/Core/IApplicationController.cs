using System;
using System.Drawing;

namespace Mars.inPhoto.Core
{
    /// <summary>
    /// The camera connection: its state, its changes and failures, and taking a picture.
    /// </summary>
    public interface IApplicationController
    {
        Boolean IsCameraConnected { get; }

        /// <summary>
        /// Fires on any thread each time the camera connects (true) or goes (false).
        /// </summary>
        IObservable<Boolean> ConnectionChanged { get; }

        /// <summary>
        /// Fires on any thread when the session cannot be opened or the connection is lost.
        /// </summary>
        IObservable<Exception> Failed { get; }

        /// <summary>
        /// The error that Failed reported last.
        /// </summary>
        Exception LastError { get; }

        void Connect();
        void Disconnect();

        /// <summary>
        /// Takes a picture; null when the camera reported a capture error.
        /// </summary>
        Image Capture();
    }
}
