using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mars.Common.Tools
{
    public static class Extensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread and returns when it is done.
        /// </summary>
        public static void SyncInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// A white balance shift as text: blue/amber, then magenta/green. Example: "B-A: 2, M-G: -1".
        /// </summary>
        public static string Fmt(this Point shift)
        {
            return string.Format("B-A: {0}, M-G: {1}", shift.X, shift.Y);
        }
    }
}
