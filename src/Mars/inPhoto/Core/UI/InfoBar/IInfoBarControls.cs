using System.Windows.Forms;

namespace Mars.inPhoto.Core.UI.InfoBar
{
    /// <summary>
    /// The labels of the main window's status bar.
    /// </summary>
    public interface IInfoBarControls
    {
        ToolStripStatusLabel BatteryLevelStatus { get; }
    }
}
