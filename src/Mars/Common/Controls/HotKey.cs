using System;
using System.Linq;
using System.Windows.Forms;

namespace Mars.Common.Controls
{
    /// <summary>
    /// A key with its Ctrl, Alt and Shift modifiers. As text it reads like "Ctrl+Shift+C"; an empty
    /// hot key has Keys.None and the text "".
    /// </summary>
    public class HotKey
    {
        public Boolean Alt { get; set; }
        public Boolean Control { get; set; }
        public Boolean Shift { get; set; }
        public Keys Key { get; set; }

        /// <summary>
        /// The key and its modifiers as one value, the form in which key events give them.
        /// </summary>
        public Keys KeyData
        {
            get
            {
                return Key | (Control ? Keys.Control : Keys.None) | (Alt ? Keys.Alt : Keys.None)
                       | (Shift ? Keys.Shift : Keys.None);
            }
        }

        public override String ToString()
        {
            if (Key == Keys.None)
            {
                return String.Empty;
            }
            return (Control ? "Ctrl+" : "") + (Alt ? "Alt+" : "") + (Shift ? "Shift+" : "") + Key;
        }

        public static explicit operator String(HotKey hotKey)
        {
            return hotKey.ToString();
        }

        public static explicit operator HotKey(String text)
        {
            var parts = text.Split('+');
            var key = parts.Last();
            return new HotKey
            {
                Control = parts.Contains("Ctrl"),
                Alt = parts.Contains("Alt"),
                Shift = parts.Contains("Shift"),
                Key = key == "" ? Keys.None : (Keys) Enum.Parse(typeof(Keys), key)
            };
        }
    }
}
