/*
 * Read-only payload for a drag onto the timeline. It holds the dragged item, typed as object so
 * any kind of element fits, the frame it was dropped on, and the WPF DragEventArgs of the drop.
 * All three are set once in the constructor and exposed through getters only.
 */
using System;
using System.Windows;

namespace AnimationTimeShaftControlLib.Events
{
    /// <summary>
    /// 元件的拖拽相关事件
    /// </summary>
    public class ElementDragEventArgs : EventArgs
    {
        /// <summary>
        /// 拖拽到的目的帧
        /// </summary>
        private readonly int frame;

        /// <summary>
        /// 当前执行操作的控件
        /// </summary>
        private readonly object currentElement;

        /// <summary>
        /// 拖拽事件参数
        /// </summary>
        private readonly DragEventArgs currentDragEventArgs;

        public ElementDragEventArgs(object element, int frame, DragEventArgs dragEventArgs)
        {
            currentElement = element;
            this.frame = frame;
            // Keeping the original WPF arguments lets handlers read the dragged data or set
            // Effects and Handled on the same object WPF sees.
            currentDragEventArgs = dragEventArgs;
        }

        /// <summary>
        /// 当前执行操作的对象
        /// </summary>
        public object Element
        {
            get
            {
                return currentElement;
            }
        }

        /// <summary>
        /// 所拖拽到的位置
        /// </summary>
        public int Frame
        {
            get
            {
                return frame;
            }
        }

        /// <summary>
        /// 拖拽事件的参数
        /// </summary>
        public DragEventArgs DragEventArgs
        {
            get
            {
                return currentDragEventArgs;
            }
        }
    }
}
