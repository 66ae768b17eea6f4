using System;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.UI.HotKeys
{
    public interface IHotKeyManager
    {
        /// <summary>
        /// True when the key is a hot key of the main window, which it then runs.
        /// </summary>
        Boolean ProcessKey(Keys keyData);
    }
}
