/*
 * Base class for graph elements. It holds an id, a position in both render pixels and logical
 * units, a width, and state flags. The Activated, Selected, Name and Visible setters call
 * overridable hooks only on a real change, and only until Uninit has run. Save and Load round-trip
 * an element through the dictionary built by GetData and read by SetData, which subclasses extend
 * with their own keys. The Update* helpers convert between render and logical values through the
 * given graph manager.
 */
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Collections.Generic;
using System.Windows;

namespace AnimationTimeShaftControlLib.Elements
{
    public class BaseElement
    {
        protected int id;
        protected double width;
        protected double logicalWidth; //same width in graph logical
        protected string name;
        protected object data;
        /// <summary>
        /// Kept as fields so subclasses can assign centerPosition.X directly; Point is a struct, so
        /// a property would hand back a copy.
        /// </summary>
        protected Point centerPosition;
        protected Point logicalPosition; //use logic value to keep data in every graph identical
        protected bool activated;
        protected bool selected;
        /// <summary>
        /// Set by Uninit. Once it is true, the setters below still store values but no longer call
        /// the Handle* hooks.
        /// </summary>
        protected bool uninited;
        /// <summary>
        /// Starts true, so the first assignment of false fires HandleVisibleChanged.
        /// </summary>
        protected bool visible = true;
        protected bool canRemove = true; //some elements can not be removed manually by user

        internal BaseElement(int id)
        {
            this.id = id;
        }

        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        public virtual Point CenterPosition
        {
            get { return centerPosition; }
            set { centerPosition = value; }
        }

        public virtual Point LogicalPosition
        {
            get { return logicalPosition; }
            set { logicalPosition = value; }
        }

        public bool Uninited
        {
            get { return uninited; }
        }

        public double Width
        {
            get { return width; }
        }

        public int ID
        {
            get { return id; }
            internal set { id = value; }
        }

        public bool Activated
        {
            get { return activated; }
            set
            {
                if (activated != value)
                {
                    activated = value;
                    if (uninited == false)
                    {
                        HandleActivatedChanged();
                    }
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
                    if (uninited == false)
                    {
                        HandleSelectedChanged();
                    }
                }
            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                // Strings compare by value here, so null and an empty name count as different.
                if (name != value)
                {
                    name = value;
                    if (uninited == false)
                    {
                        HandleNameChanged();
                    }
                }
            }
        }

        //true if this element exists on the animation sequence
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    if (uninited == false)
                    {
                        HandleVisibleChanged();
                    }
                }
            }
        }

        public bool CanRemove
        {
            get { return canRemove; }
            set { canRemove = value; }
        }

        /// <summary>
        /// Empty by default; subclasses override the ones that must react, such as redrawing a
        /// control.
        /// </summary>
        protected virtual void HandleActivatedChanged() { }
        protected virtual void HandleSelectedChanged() { }
        protected virtual void HandleNameChanged() { }
        protected virtual void HandleVisibleChanged() { }

        internal virtual void Load(byte[] buffer)
        {
            // Deserializes through Helper and expects a Dictionary<string, object>. Any other
            // result reaches SetData as null.
            var dict = Helper.DeserializeData(buffer) as Dictionary<string, object>;
            SetData(dict);
        }

        internal virtual byte[] Save()
        {
            // GetData is virtual, so keys added by subclasses are saved too.
            var dict = GetData();
            var buffer = Helper.SerializeData(dict);
            return buffer;
        }

        internal virtual void SetData(Dictionary<string, object> elementData)
        {
            // Each key must be present and hold the matching boxed type; otherwise the lookup or
            // the cast throws.
            id = (int)elementData["id"];
            centerPosition = (Point)elementData["centerPosition"];
            logicalPosition = (Point)elementData["logicalPosition"];
        }
        internal virtual Dictionary<string, object> GetData()
        {
            var dict = new Dictionary<string, object>();
            dict["id"] = id;
            dict["centerPosition"] = centerPosition;
            dict["logicalPosition"] = logicalPosition;
            return dict;
        }

        /// <summary>
        /// Recomputes the logical coordinates from the render ones after centerPosition has
        /// changed.
        /// </summary>
        protected void UpdateLogicalPosition(GraphManager graphManager)
        {
            logicalPosition.X = Helper.RenderValue2LogicalValue(graphManager, centerPosition.X);
            logicalPosition.Y = Helper.RenderValue2LogicalValue(graphManager, centerPosition.Y);
        }

        /// <summary>
        /// The reverse of UpdateLogicalPosition: rebuilds render coordinates from the stored
        /// logical ones.
        /// </summary>
        protected void UpdateCenterPosition(GraphManager graphManager)
        {
            centerPosition.X = Helper.LogicalValue2RenderValue(graphManager, logicalPosition.X);
            centerPosition.Y = Helper.LogicalValue2RenderValue(graphManager, logicalPosition.Y);
        }

        /// <summary>
        /// width and logicalWidth follow the same pairing, each derived from the other through the
        /// manager.
        /// </summary>
        protected void UpdateWidth(GraphManager graphManager)
        {
            width = Helper.LogicalValue2RenderValue(graphManager, logicalWidth);
        }

        protected void UpdateLogicalWidth(GraphManager graphManager)
        {
            logicalWidth = Helper.RenderValue2LogicalValue(graphManager, width);
        }

        internal virtual void ClearData()
        {
        }

        /// <summary>
        /// The subclasses here override this. They check uninited to return early on repeat calls,
        /// release their references, and call the base last.
        /// </summary>
        internal virtual void Uninit()
        {
            uninited = true;
        }

        public virtual void RefreshControl()
        { }
    }
}
