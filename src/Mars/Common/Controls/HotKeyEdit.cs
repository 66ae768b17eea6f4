using System.Windows.Forms;

namespace Mars.Common.Controls
{
    /// <summary>
    /// A text box whose hot key is the key combination the user presses in it, shown as text.
    /// Backspace clears it.
    /// </summary>
    public class HotKeyEdit : TextBox
    {
        private HotKey hotKey = new HotKey();

        public HotKeyEdit()
        {
            ShortcutsEnabled = false;
        }

        public HotKey HotKey
        {
            get { return hotKey; }
            set
            {
                hotKey = value;
                Text = value.ToString();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            switch (e.KeyCode)
            {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Menu:
                    // A modifier alone is no hot key; wait for the key it goes with.
                    return;
                case Keys.Back:
                    HotKey = new HotKey();
                    return;
            }
            HotKey = new HotKey { Key = e.KeyCode, Control = e.Control, Alt = e.Alt, Shift = e.Shift };
        }
    }
}
