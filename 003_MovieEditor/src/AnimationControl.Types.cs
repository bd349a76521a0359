/*
 * Declares private helper types nested in the AnimationControl partial class: an enum of three
 * panel kinds, a holder for three tool-strip items, and an enum of thirteen image kinds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineLib;
using DevComponents.AdvTree;
using System.Numerics;
using EditorControl;
using System.Windows.Input;
using Key = System.Windows.Input.Key;
using Control = System.Windows.Forms.Control;
using Quaternion = System.Windows.Media.Media3D.Quaternion;
using Point = System.Windows.Point;

namespace MovieEditor
{
    public partial class AnimationControl : UserControl, MovieEditor.DataLayer.IView
    {
        #region

        /// <summary>
        /// Members take implicit values 0 to 2 in declaration order.
        /// </summary>
        private enum EnumPanelType
        {
            Ainmation,
            FrameKey,
            Director
        }

        /// <summary>
        /// Keeps three tool-strip item references together as one object.
        /// </summary>
        private class TagItems
        {
            public System.Windows.Forms.ToolStripItem itemAssignTag;
            public System.Windows.Forms.ToolStripItem itemDisplay;
            public System.Windows.Forms.ToolStripItem itemRemove;
        }

        /// <summary>
        /// Values are implicit and follow declaration order, so Root is 0 and Action is 12;
        /// inserting a member shifts every later value.
        /// </summary>
        enum EnumImageType
        {
            Root,
            ObjectRoot,
            CameraNode,
            GlobalSfxNode,
            ActorNode,
            TrackNode,
            Camera,
            GlobalSfx,

            Actor,
            Track,
            DirectNode,
            Director,
            Action
        }
    
        #endregion
    }
}
