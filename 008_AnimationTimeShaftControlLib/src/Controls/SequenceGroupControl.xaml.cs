/*
 * Pairs a header control bound to a sequence group element with a vertical stack of that group's
 * SequenceControl rows. Callers add, remove or clear rows. SortSequenceControl reorders the rows
 * to match a given element list, rebuilding the stack only when the ID order differs from what is
 * shown. RefreshHeader forces the header to redraw after element data changes. Uninit clears the
 * rows before dropping the element reference.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Elements;
using System.Linq;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// 序列组控件
    /// </summary>
    public partial class SequenceGroupControl : UserControl
    {
        /// <summary>
        /// 序列组元素
        /// </summary>
        private SequenceGroupElement currentSequenceGroupElement;
        internal SequenceGroupElement CurrentElement
        {
            get
            {
                return currentSequenceGroupElement;
            }
        }

        /// <summary>
        /// 序列组控件构造函数
        /// </summary>
        /// <param name="sequenceGroupElement">序列组元素</param>
        public SequenceGroupControl(SequenceGroupElement sequenceGroupElement)
        {
            currentSequenceGroupElement = sequenceGroupElement;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Runs after InitializeComponent because headerControl is created by the XAML. The
            // stored element is handed to the header.
            this.headerControl.CurrentElement = currentSequenceGroupElement;

            this.Margin = new Thickness(0, 0, 0, 3);
            Panel.SetZIndex(this, 1);
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        internal void Uninit()
        {
            ClearSequenceControl();
            currentSequenceGroupElement = null;
        }

        /// <summary>
        /// 添加序列控件
        /// </summary>
        /// <param name="sequenceControl">序列控件</param>
        internal void AddSequenceControl(SequenceControl sequenceControl)
        {
            this.sequenceStackPanel.Children.Add(sequenceControl);
        }

        /// <summary>
        /// 移除序列控件
        /// </summary>
        /// <param name="sequenceControl">序列控件</param>
        internal void RemoveSequenceControl(SequenceControl sequenceControl)
        {
            this.sequenceStackPanel.Children.Remove(sequenceControl);
        }

        /// <summary>
        /// 清除序列控件
        /// </summary>
        internal void ClearSequenceControl()
        {
            // 清除序列堆栈
            this.sequenceStackPanel.Children.Clear();
        }

        /// <summary>
        /// 检查是否需要排序
        /// </summary>
        /// <param name="originSequenceElementGroup">原序列元素组</param>
        /// <param name="newSequenceElementGroup">排序后序列元素组</param>
        /// <returns>如果顺序有变，则返回true，否则返回false</returns>
        private bool CheckRequireSort(List<SequenceElement> originSequenceElementGroup, List<SequenceElement> newSequenceElementGroup)
        {
            // A difference in count counts as a change, even if the shared part matches.
            if (originSequenceElementGroup.Count != newSequenceElementGroup.Count)
            {
                return true;
            }

            for (int i = 0; i < originSequenceElementGroup.Count; i++)
            {
                // Order is compared by ID, position by position. Example: shown 1, 2, 3 against 1,
                // 3, 2 differs at index 1 and returns true; identical lists return false.
                if (originSequenceElementGroup[i].ID != newSequenceElementGroup[i].ID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获得原有的序列组
        /// </summary>
        /// <returns>原有的序列组</returns>
        private List<SequenceElement> GetOriginSequenceElementGroup()
        {
            List<SequenceElement> orignSequenceElementGroup = new List<SequenceElement>();

            // The foreach casts every child to SequenceControl.
            foreach (SequenceControl sequenceControl in this.sequenceStackPanel.Children)
            {
                orignSequenceElementGroup.Add(sequenceControl.CurrentSequenceElement);
            }

            return orignSequenceElementGroup;
        }

        /// <summary>
        /// 排序序列控件
        /// </summary>
        /// <param name="sortedSequenceElementGroup">排序后的序列控件组</param>
        internal void SortSequenceControl(List<SequenceElement> sortedSequenceElementGroup)
        {
            List<SequenceElement> originSequenceGroup = this.GetOriginSequenceElementGroup();

            if (!this.CheckRequireSort(originSequenceGroup, sortedSequenceElementGroup))
            {
                return;
            }

            // The stack is emptied first because WPF does not let an element be added while it is
            // still a child of the panel.
            this.ClearSequenceControl();

            foreach (SequenceElement sequenceElement in sortedSequenceElementGroup)
            {
                // Each element's own CurrentSequenceControl is re-added, so the sorted list
                // determines both order and membership. A control whose element is missing from
                // the list is left out of the stack.
                AddSequenceControl(sequenceElement.CurrentSequenceControl);
            }
        }

        /// <summary>
        /// 刷新头部控件
        /// </summary>
        internal void RefreshHeader()
        {
            // InvalidateVisual schedules a new render pass, so the header's drawn content is
            // refreshed.
            this.headerControl.InvalidateVisual();
        }
    }
}
