/*
 * Shows one sequence group element as a header control above a vertical stack of sequence
 * controls. The header receives the element in Init and is redrawn through RefreshHeader. Sequence
 * controls are added, removed or cleared directly. SortSequenceControl rebuilds the stack from an
 * ordered element list only when the list's count or ID order differs from what is on screen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using AnimationTimeShaftControlLib.Elements;
using WDragDropManager = System.Windows.DragDrop;

namespace AnimationTimeShaftControlLib.Controls
{
    public partial class SequenceGroupControl : UserControl
    {
        #region Attribute
        private SequenceGroupElement currentSequenceGroupElement;
        #endregion

        #region Public Method
        public SequenceGroupControl(SequenceGroupElement sequenceGroupElement)
        {
            currentSequenceGroupElement = sequenceGroupElement;
            InitializeComponent();
            Init();
        }
        #endregion

        #region Internal Method
        internal SequenceGroupElement CurrentElement
        {
            get { return currentSequenceGroupElement; }
        }
        #endregion

        #region Private Method
        private void Init()
        {
            this.headerControl.CurrentElement = currentSequenceGroupElement;
            // A three-unit bottom margin separates consecutive sequence groups.
            this.Margin = new Thickness(0.0f, 0.0f, 0.0f, 3.0f);
        }
        #endregion

        #region Internal Method
        internal void Uninit()
        {
            // Children are cleared before the element reference is dropped.
            ClearSequenceControl();
            currentSequenceGroupElement = null;
        }

        internal void AddSequenceControl(SequenceControl sequenceControl)
        {
            this.sequenceStackPanel.Children.Add(sequenceControl);
        }

        internal void RemoveSequenceControl(SequenceControl sequenceControl)
        {
            this.sequenceStackPanel.Children.Remove(sequenceControl);
        }

        internal void ClearSequenceControl()
        {
            this.sequenceStackPanel.Children.Clear();
        }

        /// <summary>
        /// Compares the two lists position by position, so the same elements in a different order
        /// also count as needing a sort.
        /// </summary>
        private bool CheckRequireSort(List<SequenceElement> originSequenceElementGroup, List<SequenceElement> newSequenceElementGroup)
        {
            // 数量改变，需要排序
            if (originSequenceElementGroup.Count != newSequenceElementGroup.Count)
            {
                return true;
            }

            // ID不一致，需要排序
            for (int i = 0; i < originSequenceElementGroup.Count; i++)
            {
                if (originSequenceElementGroup[i].ID != newSequenceElementGroup[i].ID)
                {
                    return true;
                }
            }

            // 不需要排序
            return false;
        }

        private List<SequenceElement> GetOriginSequenceElementGroup()
        {
            List<SequenceElement> originSequenceElementGroup = new List<SequenceElement>();
            // Every stack child is expected to be a sequence control, and the order collected here
            // is the order on screen.
            foreach (SequenceControl sequenceControl in sequenceStackPanel.Children)
            {
                originSequenceElementGroup.Add(sequenceControl.CurrentSequenceElement);
            }

            return originSequenceElementGroup;
        }

        internal void SortSequenceControl(List<SequenceElement> sortedSequenceElementGroup)
        {
            // 是否需要排序判断
            var originSequenceElementGroup = GetOriginSequenceElementGroup();
            if (CheckRequireSort(originSequenceElementGroup, sortedSequenceElementGroup) == false)
                return;

            // For example, if A,B is shown and the sorted list is B,A, the lists differ at index
            // 0, so the stack is emptied and refilled as B,A. Each sorted element must already own
            // its control through CurrentSequenceControl.
            ClearSequenceControl();
            foreach (SequenceElement sequenceElement in sortedSequenceElementGroup)
            {
                AddSequenceControl(sequenceElement.CurrentSequenceControl);
            }
        }

        internal void RefreshHeader()
        {
            // Makes the header run its render pass again so that name, selection or colour changes
            // appear.
            this.headerControl.InvalidateVisual();
        }
        #endregion
    }
}
