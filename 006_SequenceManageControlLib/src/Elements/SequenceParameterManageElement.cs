/*
 * Wraps one timeline node element as a parameter row under a sequence element, taking its ID and
 * name from the node. The constructor builds the row control and fills in its header. Selection
 * changes redraw the header and border, and UpdateHeaderName lets callers refresh the displayed
 * name.
 */
using System;

using AnimationTimeShaftControlLib.Elements;

using SequenceManageControlLib.Controls;

namespace SequenceManageControlLib.Elements
{
    public class SequenceParameterManageElement : BaseManageElement
    {
        #region 属性

        public override Int32 ID
        {
            get
            {
                return CurrentNodeElement.ID;
            }
        }

        public override String Name
        {
            get
            {
                return CurrentNodeElement.Name;
            }
        }

        public NodeElement CurrentNodeElement { get; private set; }

        public SequenceManageElement CurrentSequenceManageElement { get; private set; }

        public SequenceParameterManageControl CurrentSequenceParameterManageControl { get; private set; }

        #endregion

        #region 构造函数

        public SequenceParameterManageElement(SequenceManageElement sequenceManageElement, NodeElement nodeElement)
        {
            CurrentSequenceManageElement = sequenceManageElement;

            CurrentNodeElement = nodeElement;

            Init();
        }

        #endregion

        #region 初始化方法

        private void Init()
        {
            // The control must exist before its header is filled, because UpdateHeaderName calls
            // into it.
            CurrentSequenceParameterManageControl = new SequenceParameterManageControl(this);

            CurrentSequenceParameterManageControl.UpdateHeaderName();
        }

        #endregion

        #region 受保护的虚拟方法

        protected override void HandleSelectedChanged()
        {
            // When no control exists, a selection change does nothing.
            if (CurrentSequenceParameterManageControl == null) return;

            CurrentSequenceParameterManageControl.UpdateHeader();

            CurrentSequenceParameterManageControl.UpdateBorder();
        }

        #endregion

        #region 内容更新方法

        internal void UpdateHeaderName()
        {
            // Returns without effect when no control exists.
            if (CurrentSequenceParameterManageControl == null) return;

            CurrentSequenceParameterManageControl.UpdateHeaderName();
        }

        #endregion
    }
}
