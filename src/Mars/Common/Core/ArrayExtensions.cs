using System.Linq;

namespace Mars.Common.Core
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// The same items in a new object array, as ComboBox.Items.AddRange takes them.
        /// </summary>
        public static object[] ToObjectArray(this string[] items)
        {
            return items.Cast<object>().ToArray();
        }
    }
}
