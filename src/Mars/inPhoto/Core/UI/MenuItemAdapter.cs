/*
 * Wraps a ToolStripItem so menus can be built from one type. The public constructor makes a
 * ToolStripMenuItem, while the protected one takes any item, such as a separator. Adding an
 * adapter to Items also inserts its control into the wrapped item's drop-down. Checked and HotKey
 * cast the item to ToolStripMenuItem.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Mars.Common.Controls;

namespace Mars.inPhoto.Core.UI
{
    /// <summary>
    /// A menu item; its sub-items are the items of its drop-down, in the same order.
    /// </summary>
    public class MenuItemAdapter
    {
        /// <summary>
        /// Kept only for the getter; the menu itself receives just the key's text.
        /// </summary>
        private HotKey hotKey;

        public MenuItemAdapter(String text, Image image, EventHandler onClick)
            : this(new ToolStripMenuItem(text, image, onClick))
        {
        }

        protected MenuItemAdapter(ToolStripItem item)
        {
            Item = item;
            // For a separator the cast gives null, so its Items has no owner and must stay empty.
            Items = new ItemCollection(item as ToolStripMenuItem);
        }

        public ToolStripItem Item { get; }

        public Collection<MenuItemAdapter> Items { get; }

        public String Text => Item.Text;

        /// <summary>
        /// Throws InvalidCastException when the item is a separator.
        /// </summary>
        public Boolean Checked
        {
            get { return ((ToolStripMenuItem) Item).Checked; }
            set { ((ToolStripMenuItem) Item).Checked = value; }
        }

        public Boolean Enabled
        {
            get { return Item.Enabled; }
            set { Item.Enabled = value; }
        }

        /// <summary>
        /// The key that runs this item through the hot key manager; the menu shows it.
        /// </summary>
        public HotKey HotKey
        {
            get { return hotKey; }
            set
            {
                hotKey = value;
                ((ToolStripMenuItem) Item).ShortcutKeyDisplayString = value.ToString();
            }
        }

        public void PerformClick()
        {
            Item.PerformClick();
        }

        private class ItemCollection : Collection<MenuItemAdapter>
        {
            private readonly ToolStripMenuItem owner;

            public ItemCollection(ToolStripMenuItem owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Add calls this with index equal to Count, so adding to a list of two inserts at
            /// index 2 in both lists; only insertion is mirrored, so Remove, Clear and replacing an
            /// item change this list alone.
            /// </summary>
            protected override void InsertItem(Int32 index, MenuItemAdapter item)
            {
                base.InsertItem(index, item);
                owner.DropDownItems.Insert(index, item.Item);
            }
        }
    }

    /// <summary>
    /// A divider line for a menu's Items; it has no drop-down of its own.
    /// </summary>
    public class MenuItemSeparator : MenuItemAdapter
    {
        public MenuItemSeparator()
            : base(new ToolStripSeparator())
        {
        }
    }
}
