using System;
using Mars.Common.Controls;

namespace Mars.inPhoto.Core.UI.HotKeys
{
    public interface IHotKeyValidator
    {
        /// <summary>
        /// False, after telling the user, when a menu item already uses the hot key.
        /// </summary>
        Boolean Validate(HotKey hotKey);
    }
}
