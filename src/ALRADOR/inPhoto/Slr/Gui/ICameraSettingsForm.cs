using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRADOR.inPhoto.Slr.Gui
{
    /// <summary>
    /// The camera settings window.
    /// </summary>
    public interface ICameraSettingsForm
    {
        event FormClosedEventHandler FormClosed;

        Point Location { get; set; }
        Boolean Visible { get; set; }

        void Show();
        void Close();

        /// <summary>
        /// The camera the window shows and sets; null leaves it empty and disabled.
        /// </summary>
        void SetCamera(SlrCamera camera);

        void SetLocked(Boolean locked);
    }
}
