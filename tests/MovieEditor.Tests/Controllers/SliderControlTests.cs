/*
 * Drives BoxControl2D and VerticalSlider without showing a form, by calling the mouse handlers of
 * their child controls through TestUtil.Raise, with the children looked up by their names
 * "con_handle" and "circle_scale". The first two tests check that a left-button drag moves the
 * handle, raises hMouseMove and stops at ±127. The box test also checks that a right-button drag
 * on the ring grows RingSize and raises rMouseMove. The last test checks that hover and then leave
 * puts back the default colours.
 */
using System;
using System.Windows.Forms;
using MovieEditorControllers;
using VerticalSlider;
using Xunit;

namespace MovieEditor.Tests.Controllers
{
    public class SliderControlTests
    {
        /// <summary>
        /// One click and a wheel delta of zero; x and y are relative to the child control that gets
        /// the event.
        /// </summary>
        static MouseEventArgs Mouse(MouseButtons button, int x, int y)
        {
            return new MouseEventArgs(button, 1, x, y, 0);
        }

        [Fact]
        public void BoxControlDragMovesHandleAndRingAndRaisesEvents()
        {
            BoxControl2D box = new BoxControl2D();
            Control handle = box.Controls.Find("con_handle", true)[0];
            Control ring = box.Controls.Find("circle_scale", true)[0];
            int moves = 0, ringMoves = 0;
            box.hMouseMove += (s, e) => moves++;
            box.rMouseMove += (s, e) => ringMoves++;

            // After a left press at (5,5), a move of 40 px to the right is expected to raise
            // hMouseMove once and shift the handle along X only, so Y stays 0.
            TestUtil.Raise(handle, "OnMouseDown", Mouse(MouseButtons.Left, 5, 5));
            TestUtil.Raise(handle, "OnMouseMove", Mouse(MouseButtons.Left, 45, 5));
            Assert.Equal(1, moves);
            Assert.True(box.HandleLocation.X > 0);
            Assert.Equal(0, box.HandleLocation.Y);

            // A move far past the edge must stop at 127, the largest X the test accepts.
            TestUtil.Raise(handle, "OnMouseMove", Mouse(MouseButtons.Left, 5000, 5));
            Assert.Equal(127, box.HandleLocation.X);

            float before = box.RingSize;
            // A right-button move 40 px beyond the ring's right edge, at half its height, is
            // expected to grow RingSize.
            TestUtil.Raise(ring, "OnMouseMove", Mouse(MouseButtons.Right, ring.Width + 40, ring.Height / 2));
            Assert.Equal(1, ringMoves);
            Assert.True(box.RingSize > before);
        }

        [Fact]
        public void VerticalSliderDragUpGivesPositiveValue()
        {
            VerticalSlider.VerticalSlider slider = new VerticalSlider.VerticalSlider();
            Control handle = slider.Controls.Find("con_handle", true)[0];
            int moves = 0;
            slider.hMouseMove += (s, e) => moves++;
            // A new slider starts with the handle at 0.
            Assert.Equal(0, slider.HandleLocation);

            TestUtil.Raise(handle, "OnMouseDown", Mouse(MouseButtons.Left, 5, 10));
            // Moving up 40 px, from y 10 to -30, must give a positive value, so upward counts as
            // positive. Further down, a move far below must stop at -127.
            TestUtil.Raise(handle, "OnMouseMove", Mouse(MouseButtons.Left, 5, -30));
            Assert.True(slider.HandleLocation > 0);
            Assert.True(moves >= 1);

            TestUtil.Raise(handle, "OnMouseMove", Mouse(MouseButtons.Left, 5, 5000));
            Assert.Equal(-127, slider.HandleLocation);
        }

        // Made in code, with no base colours set: after a hover the handle and ring get their own colours back.
        [Fact]
        public void HoverThenLeaveRestoresBaseColours()
        {
            // Runs the same hover and leave steps on both controls, because they share the child
            // names and the expected colours.
            foreach (Control control in new Control[] { new VerticalSlider.VerticalSlider(), new BoxControl2D() })
            {
                Control handle = control.Controls.Find("con_handle", true)[0];
                Control ring = control.Controls.Find("circle_scale", true)[0];
                TestUtil.Raise(handle, "OnMouseHover", EventArgs.Empty);
                TestUtil.Raise(handle, "OnMouseLeave", EventArgs.Empty);
                TestUtil.Raise(ring, "OnMouseHover", EventArgs.Empty);
                TestUtil.Raise(ring, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(System.Drawing.Color.LightSkyBlue, handle.BackColor);
                Assert.Equal(System.Drawing.Color.DodgerBlue, ring.ForeColor);
            }
        }
    }
}
