/*
 * Links one node element to its sequence manage element and builds the row control that shows it.
 * Name and ID come straight from the node element. The control is created in the constructor and
 * named at once. Later selection changes and name updates redraw it through the control's Update
 * methods.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

using SequenceManageControlLib;
using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Managers;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Elements
{
    /// <summary>
    /// 序列参数管理元素
    /// </summary>
    public class SequenceParameterManageElement : BaseManageElement
    {
        #region SequenceParameterManageElement的数据段

        /// <summary>
        /// The parent sequence element, given in the constructor and only exposed here.
        /// </summary>
        private SequenceManageElement currentSequenceManageElement;
        /// <summary>
        /// Source of ID and Name; it must be set before Init runs.
        /// </summary>
        private NodeElement currentNodeElement;
        /// <summary>
        /// Created by Init and not reassigned in this class; the null checks below guard the Update
        /// calls.
        /// </summary>
        private SequenceParameterManageControl currentSequenceParameterManageControl;
        #endregion

        #region SequenceParameterManageElement的构造函数
        /// <summary>
        /// 构造SequenceParameterManageElement
        /// </summary>
        /// <param name="sequenceManageElement"></param>
        /// <param name="nodeElement"></param>
        public SequenceParameterManageElement(SequenceManageElement sequenceManageElement, NodeElement nodeElement)
        {
            this.currentSequenceManageElement = sequenceManageElement;
            this.currentNodeElement = nodeElement;

            // Init comes last. The control's UpdateHeaderName reads Name, which reads the node
            // element, so with the node unset that call would throw NullReferenceException.
            Init();
        }
        #endregion

        #region SequenceParameterManageElement的属性和方法

        public override int ID
        {
            get
            {
                // ID and Name are read live from the node element. A renamed node shows its new
                // name only after UpdateHeaderName is called.
                return this.currentNodeElement.ID;
            }
        }

        public override string Name
        {
            get
            {
                return this.currentNodeElement.Name;
            }
        }

        public NodeElement CurrentNodeElement
        {
            get
            {
                return this.currentNodeElement;
            }
        }

        public SequenceManageElement CurrentSequenceManageElement
        {
            get
            {
                return this.currentSequenceManageElement;
            }
        }

        public SequenceParameterManageControl CurrentControl
        {
            get
            {
                return this.currentSequenceParameterManageControl;
            }
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.currentSequenceParameterManageControl = new SequenceParameterManageControl(this);
            this.currentSequenceParameterManageControl.UpdateHeaderName();
        }

        #region selected

        /// <summary>
        /// A change in Selected recomputes the background first and then the border, both from this
        /// element.
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            if (this.currentSequenceParameterManageControl == null)
            {
                return;
            }

            this.currentSequenceParameterManageControl.UpdateHeader();
            this.currentSequenceParameterManageControl.UpdateBorder();
        }

        #endregion

        /// <summary>
        /// Call this after the node's name changes; without a control it does nothing.
        /// </summary>
        internal void UpdateHeaderName()
        {
            if (this.currentSequenceParameterManageControl == null)
            {
                return;
            }

            this.currentSequenceParameterManageControl.UpdateHeaderName();
        }
        #endregion
    }
}
