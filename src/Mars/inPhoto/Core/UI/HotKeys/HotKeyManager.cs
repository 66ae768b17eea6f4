using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.UI.HotKeys
{
    /// <summary>
    /// Holds the main window's menu items that have hot keys and runs the one whose key is pressed.
    /// </summary>
    [ServiceMeta(RegisterSelf = true)]
    public class HotKeyManager : IHotKeyManager, IService
    {
        public List<MenuItemAdapter> MenuItems { get; } = new List<MenuItemAdapter>();

        public Boolean ProcessKey(Keys keyData)
        {
            var item = MenuItems.FirstOrDefault(i => i.HotKey.KeyData == keyData);
            item?.PerformClick();
            return item != null;
        }
    }
}
