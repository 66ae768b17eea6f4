using System.Windows.Forms;

namespace Mars.inPhoto.Core.UI
{
    /// <summary>
    /// The main window.
    /// </summary>
    public interface IMainForm
    {
        MenuStrip MainMenu { get; }
    }
}
