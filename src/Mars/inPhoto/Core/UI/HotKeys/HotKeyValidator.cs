using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mars.Common.Controls;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.UI.HotKeys
{
    /// <summary>
    /// Refuses a hot key that one of the menu items uses; no hot key at all is valid.
    /// </summary>
    public class HotKeyValidator : IHotKeyValidator, IService
    {
        private readonly List<MenuItemAdapter> menuItems;

        public HotKeyValidator(List<MenuItemAdapter> menuItems)
        {
            this.menuItems = menuItems;
        }

        public Boolean Validate(HotKey hotKey)
        {
            var item = menuItems.FirstOrDefault(i => hotKey.Key != Keys.None && i.HotKey.KeyData == hotKey.KeyData);
            if (item != null)
            {
                MessageBox.Show(String.Format(Resources.HotKeys_AlreadyUsed, hotKey, item.Text.Replace("&", "")),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return item == null;
        }
    }
}
