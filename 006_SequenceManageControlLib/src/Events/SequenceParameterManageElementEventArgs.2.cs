/*
 * Event data that carries one SequenceParameterManageElement. The element is set in the
 * constructor and is read-only afterwards, so handlers get the element the event concerns from
 * CurrentSequenceParameterManageElement.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using SequenceManageControlLib;
using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Elements;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Events
{
    /// <summary>
    /// SequenceParameterManageElement事件的参数，包含了一个SequenceParameterManageElement
    /// </summary>
    public class SequenceParameterManageElementEventArgs : EventArgs
    {
        #region SequenceParameterManageElementEventArgs的数据段

        /// <summary>
        /// Assigned only in the constructor; the value is stored as given, without a null check.
        /// </summary>
        private SequenceParameterManageElement currentSequenceParameterManageElement;
        #endregion

        #region SequenceParameterManageElementEventArgs的构造函数

        /// <summary>
        /// 构造一个SequenceParameterManageElementEventArgs
        /// </summary>
        /// <param name="sequenceParameterManageElement"></param>
        public SequenceParameterManageElementEventArgs(SequenceParameterManageElement sequenceParameterManageElement)
        {
            // There is no setter, so the element a handler sees cannot be swapped after the
            // arguments are created.
            this.currentSequenceParameterManageElement = sequenceParameterManageElement;
        }
        #endregion

        #region SequenceParameterManageElementEventArgs的属性和方法

        public SequenceParameterManageElement CurrentSequenceParameterManageElement
        {
            get
            {
                return this.currentSequenceParameterManageElement;
            }
        }
        #endregion
    }
}
