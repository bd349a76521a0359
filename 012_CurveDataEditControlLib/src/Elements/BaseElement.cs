/*
 * Holds the state every editor element shares: an id, a top-left render position, a center render
 * position, a logical position, and activated and selected flags. The Activated and Selected
 * setters call their virtual hooks only when the value actually changes, so a subclass reacts once
 * per transition. SaveData and LoadData move the id and the three positions through a string-keyed
 * dictionary, and subclasses extend both by calling the base first. UpdateLogicalPosition and
 * UpdateCenterPosition each convert in one direction between the center render position and the
 * logical position through Helper, using the given GraphManager.
 */
using CurveDataEditControlLib.Events;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Collections.Generic;
using System.Windows;

namespace CurveDataEditControlLib.Elements
{
    public class BaseElement
    {
        /// <summary>
        /// 元素ID，在同一类别的元素中必需唯一
        /// </summary>
        protected int id;
        /// <summary>
        /// 控件的左上角坐标
        /// </summary>
        protected Point position;
        /// <summary>
        /// 控件的中心位置
        /// </summary>
        protected Point centerPosition;
        /// <summary>
        /// 逻辑坐标系位置
        /// </summary>
        protected Point logicalPosition;
        /// <summary>
        /// 是否已激活
        /// </summary>
        protected bool activated = false;
        /// <summary>
        /// 是否已选中
        /// </summary>
        protected bool selected = false;
        
        public BaseElement(int id)
        {
            this.id = id;
        }

        #region 基础属性
        /// <summary>
        /// Outside code can only read this value; it changes through LoadData,
        /// UpdateLogicalPosition, or a subclass writing the field directly.
        /// </summary>
        public Point LogicalPosition { get => logicalPosition; }
        /// <summary>
        /// 激活标记属性
        /// </summary>
        public bool Activated
        {
            get => activated;
            set
            {
                // Assigning the current value again skips the hook, so a redundant assignment
                // causes no refresh.
                if (activated != value)
                {
                    activated = value;
                    HandleActivatedChanged();
                }
            }
        }
        /// <summary>
        /// 选中标记属性
        /// </summary>
        public bool Selected
        {
            get => selected;
            set
            {
                if (selected != value)
                {
                    selected = value;
                    HandleSelectedChanged();
                }
            }
        }
        public int ID
        {
            get => id;
            // Changing the id here calls no hook and refreshes nothing.
            internal set
            {
                id = value;
            }
        }

        #endregion

        #region 处理属性改变

        protected virtual void HandleActivatedChanged()
        {
        }

        protected virtual void HandleSelectedChanged()
        {
        }
        #endregion

        #region 页面刷新
        internal virtual void RefreshControl()
        {

        }
        #endregion

        #region 数据操作
        /// <summary>
        /// The keys written here are the ones LoadData reads back, so the two methods must stay in
        /// step; Point is a struct and is boxed by value into the dictionary.
        /// </summary>
        internal virtual Dictionary<string, object> SaveData()
        {
            Dictionary<string, object> elementData = new Dictionary<string, object>
            {
                ["id"] = id,
                ["position"] = position,
                ["centerPosition"] = centerPosition,
                ["logicalPosition"] = logicalPosition
            };

            return elementData;
        }

        /// <summary>
        /// Each entry is unboxed by cast, so a missing key throws KeyNotFoundException and a value
        /// of another type (for example a long id) throws InvalidCastException; no hook or refresh
        /// runs afterwards.
        /// </summary>
        internal virtual void LoadData(Dictionary<string, object> elementData)
        {
            id = (int)elementData["id"];
            position = (Point)elementData["position"];
            centerPosition = (Point)elementData["centerPosition"];
            logicalPosition = (Point)elementData["logicalPosition"];
        }
        #endregion

        protected void UpdateLogicalPosition(GraphManager graphManager)
        {
            // Only centerPosition feeds this conversion; the top-left position plays no part.
            logicalPosition = Helper.RenderPosition2LogicalPosition(graphManager, centerPosition);
        }
        protected void UpdateCenterPosition(GraphManager graphManager)
        {
            centerPosition = Helper.LogicalPosition2RenderPosition(graphManager, logicalPosition);
        }
    }
}
