/*
 * Base for the editor's elements: holds an ID, selected and activated flags, and render, centre
 * and logical positions. The flag setters call their virtual hooks only when the value changes,
 * and derived classes convert between centre and logical positions with a graph manager through
 * the two protected helpers. SaveData and LoadData move the ID and all three positions through a
 * string-keyed dictionary.
 */
using System.Collections.Generic;
using System.Windows;

using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Windows.Controls;

namespace CurveDataEditControlLib.Elements
{
    public class BaseElement
    {
        #region 构造

        public BaseElement(int id)
        {
            this.id = id;
        }

        #endregion


        #region 属性

        public Point LogicalPosition
        {
            get { return logicalPosition; }
        }


        public bool Activated
        {
            get { return activated; }
            set
            {
                // Setting the same value again does nothing; the hook runs only on a real change,
                // and the same holds for Selected.
                if (activated != value)
                {
                    activated = value;
                    HandleActivatedChanged();
                }
            }
        }

        public bool Selected
        {
            get { return selected; }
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
            get { return id; }
            internal set { id = value; }
        }

        #endregion


        #region 各种事件的处理
        protected virtual void HandleActivatedChanged()
        {

        }

        protected virtual void HandleSelectedChanged()
        {

        }
        #endregion


        #region 更新Render图形
        internal virtual void RefreshControl()
        {
            
        }

        #endregion


        #region 对象数据保存与加载
        /// <summary>
        /// Values are stored boxed under fixed keys; derived classes can override this to add their
        /// own entries.
        /// </summary>
        internal virtual Dictionary<string, object> SaveData()
        {
            Dictionary<string, object> elementData = new Dictionary<string, object>();

            elementData["id"] = id;
            elementData["position"] = position;
            elementData["centerPosition"] = centerPosition;
            elementData["logicalPosition"] = logicalPosition;

            return elementData;
        }

        /// <summary>
        /// Needs all four keys, holding an int and three Points as SaveData writes them; a missing
        /// key throws KeyNotFoundException and a value of another type throws InvalidCastException.
        /// </summary>
        internal virtual void LoadData(Dictionary<string, object> elementData)
        {
            id = (int)elementData["id"];
            position = (Point)elementData["position"];
            centerPosition = (Point)elementData["centerPosition"];
            logicalPosition = (Point)elementData["logicalPosition"];
        }
        #endregion


        #region 坐标计算

        /// <summary>
        /// Derives the logical position from the centre position, not from position.
        /// </summary>
        protected void UpdateLogicalPosition(GraphManager graphManager)
        {
            logicalPosition = Helper.RenderPosition2LogicalPosition(graphManager, centerPosition);
        }

        /// <summary>
        /// The inverse conversion: recomputes the centre from the logical position with the graph
        /// manager passed in.
        /// </summary>
        protected void UpdateCenterPosition(GraphManager graphManager)
        {
            centerPosition = Helper.LogicalPosition2RenderPosition(graphManager, logicalPosition);
        }

        #endregion



        #region Protected 字段

        protected int id;
        protected Point position;
        protected Point centerPosition;
        protected Point logicalPosition;

        protected bool activated;
        protected bool selected;
        #endregion
    }
}
