/*
 * Describes a custom tool button by its name, tooltip and the images for its on and off states,
 * and compares items by Name alone.
 */
using System;

using System.Windows.Media;

namespace SequenceManageControlLib.Items
{
    class CustomToolButtonConfigItem
    {
        #region 属性

        public String Name { get; set; }

        public String Tooltip { get; set; }

        public ImageSource ToggleOnImage { get; set; }

        public ImageSource ToggleOffImage { get; set; }

        #endregion

        #region 构造函数

        public CustomToolButtonConfigItem(String name)
        {
            Name = name;
        }

        #endregion

        #region 公开方法

        public Boolean Equals(CustomToolButtonConfigItem item)
        {
            // With a null argument, item?.Name is null, so the result is true only when this
            // item's Name is also null.
            return this.Name == item?.Name;
        }

        public override Boolean Equals(object obj)
        {
            // Null arguments and objects of other types return false before the typed comparison
            // runs.
            var item = obj as CustomToolButtonConfigItem;

            if (item == null)
            {
                return false;
            }
            else
            {
                return this.Equals(item);
            }
        }

        #endregion
    }
}
