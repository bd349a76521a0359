/*
 * Holds the state every canvas element shares: an id, render and logical positions and widths,
 * display flags, a name, a tooltip and an untyped data tag. The Activated, Selected, Name, Tooltip
 * and Visible setters act only when the value really changes. They then call an empty virtual
 * Handle...Changed hook, unless the element has been uninitialized, so subclasses react by
 * overriding the hooks. Persistence goes through GetData and SetData dictionaries, which Save and
 * Load wrap with Helper serialization; subclasses add their own keys and call the base. Render and
 * logical coordinates are converted through Helper with a GraphManager, and Uninit sets the flag
 * that silences the hooks.
 */
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Collections.Generic;
using System.Windows;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// 画布上的基本元素
    /// </summary>
    public class BaseElement
    {
        /// <summary>
        /// 物体唯一标识码，负数认为无效
        /// </summary>
        protected int id;

        /// <summary>
        /// 渲染宽度
        /// </summary>
        protected double width;

        /// <summary>
        /// 逻辑宽度
        /// </summary>
        protected double logicalWidth;

        /// <summary>
        /// 物体的名称
        /// </summary>
        protected string name;

        /// <summary>
        /// 物体的提示信息
        /// </summary>
        protected string tooltip;

        /// <summary>
        /// 物体支持携带Tag
        /// 注意，此物体不支持实现Clone，因此若此数据被多个物体共享，则将会有不可预期的情况
        /// </summary>
        protected object data;

        /// <summary>
        /// 物体中心位置
        /// 此位置是根据“高亮帧”计算的
        /// </summary>
        protected Point centerPosition;

        /// <summary>
        /// 物体的逻辑位置，将会保存为此值
        /// </summary>
        protected Point logicalPosition;

        /// <summary>
        /// 物体是否被激活
        /// 当被激活后，在面板上会绘制选中状态的高亮显示
        /// </summary>
        protected bool activated;

        /// <summary>
        /// 物体是否被选中
        /// 当被选中后，在面板上会绘制被选中状态的高亮显示
        /// </summary>
        protected bool selected;

        /// <summary>
        /// 物体是否可见
        /// </summary>
        protected bool visible = true;

        /// <summary>
        /// 物体是否可被移除
        /// </summary>
        protected bool canRemove = true;

        /// <summary>
        /// 物体是否已经被反初始化完毕
        /// </summary>
        protected bool uninited = false;

        /// <summary>
        /// 物体支持携带Tag
        /// 注意，此物体不支持实现Clone，因此若此数据被多个物体共享，则将会有不可预期的情况
        /// </summary>
        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// 物体中心位置
        /// </summary>
        public virtual Point CenterPosition
        {
            get { return centerPosition; }
            set
            {
                // Only the render position is stored here; logicalPosition is not recalculated, so
                // callers that need both in step must call UpdateLogicalPosition afterwards.
                centerPosition = value;
            }
        }

        /// <summary>
        /// 逻辑位置
        /// 值类型逆向转换公式： 逻辑坐标 = (渲染坐标 - 偏移量) / ZOOM
        /// </summary>
        public virtual Point LogicalPosition
        {
            get { return logicalPosition; }
            // Likewise this does not touch centerPosition; UpdateCenterPosition derives the render
            // position from it when a GraphManager is at hand.
            set { logicalPosition = value; }
        }

        /// <summary>
        /// 是否已经被反初始化
        /// </summary>
        public bool Uninited
        {
            get
            {
                return uninited;
            }
        }

        /// <summary>
        /// 此物体的宽度
        /// </summary>
        public double Width
        {
            get
            {
                return width;
            }
        }

        /// <summary>
        /// 此物体的唯一标识码
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            // Only code in this assembly can renumber an element; outside callers can read the id
            // but not change it.
            internal set
            {
                id = value;
            }
        }

        /// <summary>
        /// 物体是否被激活
        /// 当被激活后，在面板上会绘制选中状态的高亮显示
        /// </summary>
        public bool Activated
        {
            get
            {
                return activated;
            }
            set
            {
                // Comparing first means setting the same value twice calls the hook only once, so
                // a subclass is not asked to redraw for nothing.
                if (activated != value)
                {
                    activated = value;
                    // After Uninit the field still takes the new value, but the hook is skipped,
                    // so subclasses that dropped their node or control references are never called
                    // into.
                    if (!uninited)
                    {
                        HandleActivatedChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 物体是否被选中
        /// 当被选中后，在面板上会绘制被选中状态的高亮显示
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    if (!uninited)
                    {
                        HandleSelectedChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 物体的名称
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // String comparison is by value, so assigning an equal string, or null over null,
                // does not fire HandleNameChanged.
                if (name != value)
                {
                    name = value;
                    if (!uninited)
                    {
                        HandleNameChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 物体的提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return tooltip;
            }
            set
            {
                if (tooltip != value)
                {
                    tooltip = value;
                    if (!uninited)
                    {
                        HandleTooltipChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 物体是否可见
        /// </summary>
        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                // Visible starts out true, so the first real change is always to false.
                if (visible != value)
                {
                    visible = value;
                    if (!uninited)
                    {
                        HandleVisibleChanged();
                    }
                }
            }
        }

        /// <summary>
        /// 物体是否可被移除
        /// </summary>
        public bool CanRemove
        {
            get
            {
                return canRemove;
            }
            set
            {
                // A plain flag with no change hook; it is only read by code that decides on
                // removal.
                canRemove = value;
            }
        }

        /// <summary>
        /// Elements can only be created inside this assembly; apart from the id, fields start at
        /// defaults, with visible and canRemove true and the rest false, zero or null.
        /// </summary>
        internal BaseElement(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Empty default hook; it runs after the field already holds the new value, so overrides
        /// read the current state directly.
        /// </summary>
        protected virtual void HandleActivatedChanged()
        {

        }

        protected virtual void HandleSelectedChanged()
        {

        }

        protected virtual void HandleNameChanged()
        {

        }

        protected virtual void HandleTooltipChanged()
        {

        }

        protected virtual void HandleVisibleChanged()
        {

        }

        internal virtual void Load(byte[] buffer)
        {
            // The deserialized object is cast with as, so a payload that is not a
            // Dictionary<string, object> gives null and SetData throws on its first lookup.
            Dictionary<string, object> elementData = Helper.DeserializeData(buffer) as Dictionary<string, object>;
            SetData(elementData);
        }

        internal virtual byte[] Save()
        {
            // GetData is virtual, so the bytes saved include every key a subclass adds on top of
            // the base ones.
            return Helper.SerializeData(GetData());
        }

        internal virtual void SetData(Dictionary<string, object> elementData)
        {
            // Each key must be present and hold exactly the unboxed type, or a
            // KeyNotFoundException or InvalidCastException is thrown; width, name, tooltip and the
            // flags are not restored.
            this.id = (int)elementData["id"];
            this.centerPosition = (Point)elementData["centerPosition"];
            this.logicalPosition = (Point)elementData["logicalPosition"];
        }

        internal virtual Dictionary<string, object> GetData()
        {
            // A new dictionary is built on every call; subclasses call this first and then add
            // their own keys to the result.
            Dictionary<string, object> elementData = new Dictionary<string, object>();
            elementData["id"] = this.id;
            elementData["centerPosition"] = this.centerPosition;
            elementData["logicalPosition"] = this.logicalPosition;
            return elementData;
        }
        #region External Methods 外部调用的方法

        /// <summary>
        /// 刷新渲染
        /// </summary>
        public virtual void RefreshControl()
        {

        }

        #endregion

        #region Internal Methods 内部自用的方法

        /// <summary>
        /// 根据渲染坐标更新逻辑坐标
        /// </summary>
        protected void UpdateLogicalPosition(GraphManager graphManager)
        {
            // Both axes go through the same Helper conversion, so X and Y share one scale and
            // offset.
            logicalPosition.X = Helper.RenderValue2LogicalValue(graphManager, centerPosition.X);
            logicalPosition.Y = Helper.RenderValue2LogicalValue(graphManager, centerPosition.Y);
        }

        /// <summary>
        /// 根据逻辑坐标更新渲染坐标
        /// </summary>
        protected void UpdateCenterPosition(GraphManager graphManager)
        {
            // The inverse of UpdateLogicalPosition; calling one after the other with the same
            // GraphManager should bring back the starting coordinates.
            centerPosition.X = Helper.LogicalValue2RenderValue(graphManager, logicalPosition.X);
            centerPosition.Y = Helper.LogicalValue2RenderValue(graphManager, logicalPosition.Y);
        }

        /// <summary>
        /// 更新渲染宽度
        /// </summary>
        protected void UpdateWidth(GraphManager graphManager)
        {
            // logicalWidth only gets a value through UpdateLogicalWidth in this class, so the
            // render width follows whatever was last converted from it.
            this.width = Helper.LogicalValue2RenderValue(graphManager, this.logicalWidth);
        }

        /// <summary>
        /// 更新逻辑宽度
        /// </summary>
        protected void UpdateLogicalWidth(GraphManager graphManager)
        {
            this.logicalWidth = Helper.RenderValue2LogicalValue(graphManager, this.width);
        }

        /// <summary>
        /// 清空当前数据
        /// </summary>
        internal virtual void ClearData()
        {

        }

        /// <summary>
        /// 反初始化，当物体不再被使用时，需要反初始化，在反初始化的过程中通常需要解除附加的事件绑定等操作
        /// </summary>
        internal virtual void Uninit()
        {
            // Overrides release their own references first and call this last; from then on,
            // property setters still store values but fire no hooks.
            this.uninited = true;
        }

        #endregion
    }
}
