/*
 * Shows one sequence element as a base node canvas plus any number of extra plus canvases stacked
 * below it, each a 24-unit row holding node controls. Canvas index 0 is the base canvas and
 * indexes 1 to N map to the plus canvases in list order. GetNodeCanvas, AddNodeCanvas and the
 * renumbering after a removal keep each node element's CanvasIndex in step with the canvas its
 * control sits on. UpdateNodeCanvas moves a node control between these canvases, and the border
 * brush follows the element's Selected flag.
 */
using System.Collections.Generic;
using System.Linq;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Managers;

namespace AnimationTimeShaftControlLib.Controls
{
    public partial class SequenceControl : UserControl
    {
        #region Attribute
        private int nodeCanvasIDIndex = 0;
        /// <summary>
        /// Holds the extra canvases in display order, where list position p corresponds to canvas
        /// index p+1.
        /// </summary>
        private List<Canvas> plusNodeCanvasGroup = new List<Canvas>();
        private SequenceElement currentSequenceElement;
        #endregion

        #region Public Method
        public  SequenceControl(SequenceElement sequenceElement)
        {
            currentSequenceElement = sequenceElement;
            InitializeComponent();
            Init();
        }
        #endregion

        #region Internal Method
        internal Label SequenceGroupLabel
        {
            get { return sequenceGroupLabel; }
        }

        internal SequenceElement CurrentSequenceElement
        {
            get
            {
                return currentSequenceElement;
            }
        }

        internal Canvas NodeCanvas
        {
            get { return nodeCanvas; }
        }

        internal int PlusNodeCanvasCount
        {
            get { return plusNodeCanvasGroup.Count; }
        }
        #endregion

        #region Private Method
        private void InitLayout()
        {
            this.Focusable = false;

            // Pins the control to the top-left corner when it is hosted directly in a Canvas.
            Canvas.SetLeft(this, 0.0f);
            Canvas.SetTop(this, 0.0f);
            this.nodeCanvas.Height = 24.0;
        }

        private void InitBrush()
        {
            this.Background = GraphSetting.ControlBackgroundBrush;
            this.nodeCanvas.Background = GraphSetting.SequenceBackgroundBrush;
            UpdateBorderBrush();
        }

        private void Init()
        {
            this.AllowDrop = true;
            this.ContextMenu = currentSequenceElement.CurrentGraphManager.SequenceContextMenu;
            // The base canvas is tagged 0, which is the index GetNodeCanvas maps to it.
            this.nodeCanvas.Tag = 0;
            InitLayout();
            InitBrush();
        }
        #endregion

        #region Internal Method
        internal void Uninit()
        {
            currentSequenceElement = null;
        }

        private Brush GetBorderBrush()
        {
            if (currentSequenceElement.Selected)
            {
                return GraphSetting.ControlBorderSelectedBrush;
            }
            else
            {
                return GraphSetting.ControlBorderNormalBrush;
            }
        }

        internal void UpdateBorderBrush()
        {
            Brush borderBrush = GetBorderBrush();
            this.sequenceBorder.BorderBrush = borderBrush;
        }

        internal void UpdateSequenceWeightImage(ImageSource imageSource)
        {
        }

        private int AllocateNodeCanvasID()
        {
            nodeCanvasIDIndex++;
            return nodeCanvasIDIndex; 
        }

        private Canvas GetPlusNodeCanvas()
        {
            Canvas nodeCanvas = new Canvas();
            nodeCanvas.Height = 24.0;
            nodeCanvas.Background = GraphSetting.SequenceBackgroundBrush;
            // Tag is the canvas index the new canvas takes once appended, for example 3 when two
            // plus canvases already exist.
            nodeCanvas.Tag = plusNodeCanvasGroup.Count + 1;

            return nodeCanvas;
        }

        /// <summary>
        /// Only the first empty plus canvas found is removed per call, and any later empty ones
        /// stay until the next call.
        /// </summary>
        internal void RemoveEmptyPlusNodeCanvas()
        {
            Canvas removedNodeCanvas = null;
            foreach (Canvas plusNodeCanvas in plusNodeCanvasGroup)
            {
                if (plusNodeCanvas.Children.Count == 0)
                {
                    removedNodeCanvas = plusNodeCanvas;
                    break;
                }
            }

            if (removedNodeCanvas == null) return;
            RemovePlusNodeCanvas(removedNodeCanvas);
        }

        private void RemovePlusNodeCanvas(Canvas plusNodeCanvas)
        {
            sequenceStackPanel.Children.Remove(plusNodeCanvas);
            plusNodeCanvasGroup.Remove(plusNodeCanvas);
            // Removing a canvas shifts every later one up by one index, so node elements are
            // renumbered to match their canvas's new position.
            AdjustNodeCanavsIndex();
        }

        private void AdjustNodeCanavsIndex()
        {
            for (int i = 0; i < plusNodeCanvasGroup.Count; i++)
            {
                Canvas plusNodeCanvas = plusNodeCanvasGroup[i];
                // Every child of a plus canvas is expected to be a node control. Each gets
                // CanvasIndex i+1 because index 0 is reserved for the base canvas.
                foreach (NodeControl nodeControl in plusNodeCanvas.Children)
                {
                    NodeElement nodeElement = nodeControl.CurrentElement;
                    nodeElement.CanvasIndex = i + 1;
                }
            }
        }

        internal Canvas GetNodeCanvas(int index)
        {
            // Any index outside 1 to Count, including 0 and negatives, falls back to the base
            // canvas.
            if (index < 1 || index > plusNodeCanvasGroup.Count) return nodeCanvas;

            return plusNodeCanvasGroup[index - 1];
        }

        internal Canvas AddNodeCanvas()
        {
            Canvas plusNodeCanvas = GetPlusNodeCanvas();
            // A new canvas starts visible or collapsed according to the element's ParameterVisible
            // flag, the same rule UpdatePlusNodeCanvasVisible later reapplies to all of them.
            plusNodeCanvas.Visibility = currentSequenceElement.ParameterVisible ? Visibility.Visible : Visibility.Collapsed;
            // Inserts the new canvas directly after the existing plus canvases, counting one stack
            // panel child ahead of them. With two plus canvases it goes to position 3.
            sequenceStackPanel.Children.Insert(plusNodeCanvasGroup.Count + 1, plusNodeCanvas);
            plusNodeCanvasGroup.Add(plusNodeCanvas);

            return plusNodeCanvas;
        }

        internal void UpdatePlusNodeCanvasVisible()
        {
            foreach (Canvas canvas in plusNodeCanvasGroup)
            {
                canvas.Visibility = currentSequenceElement.ParameterVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The node control must currently sit in a Canvas. If that canvas is already the target,
        /// nothing changes and the result is false. Otherwise the control is detached from its
        /// current parent first, because a WPF element can have only one parent, then added to the
        /// target, and the result is true.
        /// </summary>
        internal bool UpdateNodeCanvas(NodeControl nodeControl, int nodeCanvasIndex)
        {
            Canvas parentCanvas = nodeControl.Parent as Canvas;
            Canvas newCanvas = GetNodeCanvas(nodeCanvasIndex);
            if (parentCanvas == newCanvas) return false;

            parentCanvas.Children.Remove(nodeControl);
            newCanvas.Children.Add(nodeControl);

            return true;
        }

        internal void AddNodeControl(Canvas canvas, NodeControl nodeControl)
        {
            canvas.Children.Add(nodeControl);
        }

        internal void AddNodeControl(NodeControl nodeControl)
        {
            AddNodeControl(this.nodeCanvas, nodeControl);
        }

        internal void RemoveNodeControl(Canvas canvas, NodeControl nodeControl)
        {
            canvas.Children.Remove(nodeControl);
        }

        internal void RemoveNodeControl(NodeControl nodeControl)
        {
            RemoveNodeControl(nodeCanvas, nodeControl);
        }
        #endregion
    }
}
