/*
 * Event payload for a SequenceElement, with the name of the parameter involved and a Cancel flag
 * that starts false. The one-argument constructor passes on to the two-argument one with a null
 * name, so ParameterName is null when no parameter was given. Element and name are readonly; only
 * Cancel can be changed by handlers.
 */
using AnimationTimeShaftControlLib.Elements;
using System;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// SequenceElement相关事件
    /// </summary>
    public class SequenceElementEventArgs : EventArgs
    {
        /// <summary>
        /// 当前操作的序列元素
        /// </summary>
        private readonly SequenceElement currentSequenceElement;

        /// <summary>
        /// 当前选中的序列元素对应的参数的名称
        /// </summary>
        private readonly string currentParameterName;

        /// <summary>
        /// 事件取消
        /// </summary>
        private bool cancel;

        /// <summary>
        /// Chains to the full constructor so that both paths set the fields in one place, with the
        /// name left null.
        /// </summary>
        public SequenceElementEventArgs(SequenceElement sequenceElement) : this(sequenceElement, null)
        {
        }

        public SequenceElementEventArgs(SequenceElement sequenceElement, string parameterName)
        {
            currentSequenceElement = sequenceElement;
            // No check on either argument, so a null element or an empty name is stored unchanged.
            currentParameterName = parameterName;
        }

        /// <summary>
        /// 当前SE
        /// </summary>
        public SequenceElement SequenceElement
        {
            get
            {
                return currentSequenceElement;
            }
        }

        /// <summary>
        /// 当前SE对应的参数的名称
        /// </summary>
        public string ParameterName
        {
            get
            {
                return currentParameterName;
            }
        }

        /// <summary>
        /// 事件取消
        /// </summary>
        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }
    }
}
