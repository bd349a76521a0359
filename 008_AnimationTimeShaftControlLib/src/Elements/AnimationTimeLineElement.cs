/*
 * Wraps an AnimationTimeLineControl placed on the graph manager's sequence canvas, and tracks its
 * x position and the frame it stands at. Construction creates the control, hides it and adds it to
 * the canvas; Uninit removes it again. Move shifts the control sideways and adds the frames the
 * shift spans. MoveTo moves to an absolute x and then sets the frame outright.
 */
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;

namespace AnimationTimeShaftControlLib.Elements
{
    internal class AnimationTimeLineElement : BaseElement
    {
        int currentFrame;
        AnimationTimeLineControl currentAnimationTimeLineControl;
        GraphManager currentGraphManager;

        /// <summary>
        /// Always passes id 0 to the base.
        /// </summary>
        public AnimationTimeLineElement(GraphManager graphManager) : base(0)
        {
            currentGraphManager = graphManager;
            Init();
        }

        internal int CurrentFrame
        {
            get { return currentFrame; }
        }

        internal double X
        {
            get { return centerPosition.X; }
        }

        internal GraphManager CurrentGraphManager
        {
            get { return currentGraphManager; }
        }

        private void Init()
        {
            InitControl();
        }

        private void InitControl()
        {
            currentAnimationTimeLineControl = new AnimationTimeLineControl(this);
            // Must come after the control is created, because HandleVisibleChanged sets the
            // control's Visibility. Since visible starts true, this assignment fires that handler
            // and hides the control.
            Visible = false;
            currentGraphManager.AddToSequenceCanvas(currentAnimationTimeLineControl);
        }

        /// <summary>
        /// A second call returns early. Afterwards the control and manager references are null, so
        /// members that use them can no longer be called.
        /// </summary>
        internal override void Uninit()
        {
            if(uninited)
            {
                return;
            }
            currentGraphManager.RemoveFromSequenceCanvas(currentAnimationTimeLineControl);
            currentAnimationTimeLineControl = null;
            currentGraphManager = null;
            base.Uninit();
        }

        protected override void HandleVisibleChanged()
        {
            currentAnimationTimeLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
        }

        private void UpdateControlPosition()
        {
            Canvas.SetLeft(currentAnimationTimeLineControl, centerPosition.X);
        }

        /// <summary>
        /// Changes the control's visibility without touching the Visible flag, so the two can
        /// disagree.
        /// </summary>
        public void SetControlVisible(bool visible)
        {
            currentAnimationTimeLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
        }

        public override void RefreshControl()
        {
            currentAnimationTimeLineControl.InvalidateVisual();
        }

        /// <summary>
        /// Each relative move also advances the frame by the frames that moveOffset spans, so one
        /// frame's width moves one frame.
        /// </summary>
        public void Move(double moveOffset)
        {
            double newPositionX = centerPosition.X + moveOffset;
            centerPosition.X = newPositionX;
            UpdateControlPosition();
            currentFrame += Helper.RenderValue2Frame(currentGraphManager, moveOffset);
        }

        public void MoveTo(double newX, int newFrame)
        {
            double moveOffset = newX - centerPosition.X;
            Move(moveOffset);
            // Overwrites the frame count Move just added, so newFrame wins over the pixel-based
            // estimate.
            currentFrame = newFrame;
        }
    }
}
