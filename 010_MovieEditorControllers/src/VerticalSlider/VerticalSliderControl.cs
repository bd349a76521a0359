/*
 * Turns the vertical drag of a handle into a value from -100 to 100 and the right-drag of a ring
 * around the handle into a scale from -127 to 127. The numeric box is the single store of the
 * slider value: dragging writes into it, and its ValueChanged handler moves the handle back into
 * line, so typed values and dragged values take the same path. The ring is re-centred on the
 * handle after every handle or ring change. Three events let the host react to handle moves, ring
 * moves and the reset button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace VerticalSlider
{
    public partial class VerticalSlider : UserControl
    {
        public event EventHandler hMouseMove;
        public event EventHandler rMouseMove;
        public event EventHandler reset;

        Point MouseDownLocation;

        int circle_size_min = 40;
        int circle_size_max = 100;

        int circle_size;

        float ring_scale;
        float real_x;

        Color handle_color;
        Color handle_hover_color;
        Color ring_color;
        Color ring_hover_color;

        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window style so the handle, ring and bar are painted
        /// together off screen, which keeps the overlapping child controls from flickering while
        /// they are dragged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                handleparam.ExStyle |= 0x02000000;
                return handleparam;
            }
        }

        [Description(), Category("Controls")]
        public int HandleLocation
        {
            get
            {
                // Scales the -100..100 box value to the -127..127 range that the ring scale also
                // uses; for example, 100 / 0.78740156 gives 127.
                real_x = (float)slider_value.Value / 0.78740156F;
                return (int)real_x;
            }

            set
            {
                real_x = value;
            }
        }

        [Description(), Category("Controls")]
        public float RingSize
        {
            get
            {
                // Returns the value that updateRingScale last computed.
                return ring_scale;
            }

            set
            {
                ring_scale = value;
            }
        }

        [Description(), Category("Controls")]
        public bool RingToggle
        {
            get
            {
                return circle_scale.Enabled;
            }

            set
            {
                // Hiding the ring as well as disabling it stops it from being drawn and from
                // taking right-drags.
                circle_scale.Enabled = value;
                circle_scale.Visible = value;
            }
        }

        [Description(), Category("Colors")]
        public Color BackBox
        {
            get { return con_bg.BackColor; }
            set { con_bg.BackColor = value; }
        }

        [Description(), Category("Colors")]
        public Color HandleBase
        {
            get
            {
                // Refreshes the cached base colour that con_handle_MouseLeave restores after a
                // hover.
                handle_color = con_handle.BackColor;
                return con_handle.BackColor;
            }
            set
            {
                con_handle.BackColor = value;
                handle_color = value;
            }
        }

        [Description(), Category("Colors")]
        public Color HandleHover
        {
            get
            {
                return handle_hover_color;
            }
            set
            {
                handle_hover_color = value;
            }
        }

        [Description(), Category("Colors")]
        public Color RingBase
        {
            get
            {
                // Keeps ring_color in step so circle_scale_MouseLeave restores this colour.
                ring_color = circle_scale.ForeColor;
                return circle_scale.ForeColor;
            }
            set
            {
                circle_scale.ForeColor = value;
                ring_color = value;
            }
        }

        [Description(), Category("Colors")]
        public Color BarBase
        {
            get
            {
                return slider_bar.BackColor;
            }
            set
            {
                slider_bar.BackColor = value;
            }
        }

        [Description(), Category("Colors")]
        public Color RingHover
        {
            get
            {
                return ring_hover_color;
            }
            set
            {
                ring_hover_color = value;
            }
        }

        [Description(), Category("Colors")]
        public Color UIElements
        {
            get { return this.BackColor; }
            set
            {
                this.BackColor = value;
                btn_reset.BackColor = value;
                slider_value.BackColor = value;
                tableLayoutPanel1.BackColor = value;
            }
        }

        [Description(), Category("Colors")]
        public Color TextColor
        {
            get { return btn_reset.ForeColor; }
            set
            {
                btn_reset.ForeColor = value;
                slider_value.ForeColor = value;
            }
        }


        public VerticalSlider()
        {
            InitializeComponent();
            // Takes the midpoint of the ring size limits, (100 - 40) / 2 + 40 = 70. It must be set
            // before resetRingSize, which resizes the ring to it.
            circle_size = ((circle_size_max - circle_size_min) / 2) + circle_size_min;
            // The handle has to be centred first, because resetRingSize reads its position into
            // the box, which then gives 0.
            resetHandleLocation();
            resetRingSize();

            // Set after the resets, which only touch position and size.
            handle_hover_color = Color.DodgerBlue;
            ring_hover_color = Color.LightSkyBlue;
            handle_color = con_handle.BackColor;
            ring_color = circle_scale.ForeColor;
        }

        protected virtual void OnHandleMouseMove(EventArgs e)
        {
            // Copies the delegate first so that a handler removed between the null check and the
            // call cannot cause a null call.
            EventHandler handler = hMouseMove;
            if (handler != null) { handler(this, e); }
        }

        protected virtual void OnRingMouseMove(EventArgs e)
        {
            EventHandler handler = rMouseMove;
            if (handler != null) { handler(this, e); }
        }

        protected virtual void OnResetMouseClick(EventArgs e)
        {
            EventHandler handler = reset;
            if (handler != null) { handler(this, e); }
        }

        private void con_handle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores where the handle was grabbed, relative to the handle, so that a drag
                // keeps that point under the cursor.
                MouseDownLocation = e.Location;
            }
        }

        private void con_handle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // e.Y is measured relative to the handle, so adding the offset from the grab point
                // moves the handle by exactly the cursor's motion. The next two lines clamp it
                // inside the bar's span.
                con_handle.Top = e.Y + con_handle.Top - MouseDownLocation.Y;
                if (con_handle.Top < slider_bar.Top) { con_handle.Top = slider_bar.Top; }
                if (con_handle.Top > (slider_bar.Top + slider_bar.Height) - con_handle.Height) { con_handle.Top = (slider_bar.Top + slider_bar.Height) - con_handle.Height; }
                // Writing to the box raises ValueChanged when the value changes, and that snaps
                // the handle to the value's position.
                convertToSliderValue();
                matchCircleToControl();
                OnHandleMouseMove(e);
            }
        }

        private void circle_scale_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                float item1_origin_x = con_handle.Left + (con_handle.Width / 2F);
                float item1_origin_y = con_handle.Top + (con_handle.Height / 2F);
                // Adds the ring's offset to turn the cursor point from ring coordinates into the
                // coordinates the handle uses.
                float item2_drag_x = circle_scale.Left + e.X;
                float item2_drag_y = circle_scale.Top + e.Y;
                double distance = Math.Sqrt(Math.Pow(item2_drag_x - item1_origin_x, 2) + Math.Pow(item2_drag_y - item1_origin_y, 2));

                // The diameter is twice the cursor's distance from the handle centre plus the
                // minimum size; a distance of 20 gives 80, and a distance of 40 gives 120, which
                // is clamped to 100.
                circle_scale.Width = ((int)(distance * 2)) + circle_size_min;
                circle_scale.Height = ((int)(distance * 2)) + circle_size_min;
                if (circle_scale.Width < circle_size_min)
                {
                    circle_scale.Width = circle_size_min;
                    circle_scale.Height = circle_size_min;
                }
                if (circle_scale.Width > circle_size_max)
                {
                    circle_scale.Width = circle_size_max;
                    circle_scale.Height = circle_size_max;
                }
                updateRingScale();
                matchCircleToControl();
                OnRingMouseMove(e);
            }
        }

        private void matchCircleToControl()
        {
            float handle_center_x = con_handle.Left + (con_handle.Width / 2F);
            float handle_center_y = con_handle.Top + (con_handle.Height / 2F);

            // Centres the ring on the handle. With the handle at left 35 and width 30 the centre
            // is 50, so a ring 70 wide gets left 15.
            float x_val = handle_center_x - (circle_scale.Width / 2F);
            float y_val = handle_center_y - (circle_scale.Height / 2F);

            circle_scale.Left = (int)x_val;
            circle_scale.Top = (int)y_val;
        }

        private void convertToSliderValue()
        {
            float handle_center_y = (con_handle.Top) + (con_handle.Height / 2F);
            // Gives the pixels for one percent of the handle's half travel. With a bar 182 high
            // and a handle 20 high this is (91 - 10) / 100 = 0.81.
            float onepercent_size = ((slider_bar.Height / 2F) - (con_handle.Height / 2F)) / 100;
            // Measures from the panel's midpoint and negates, so that up is positive. With a
            // handle top of 10 the centre is 20, and (20 - 101) / 0.81 = -100, which negates to
            // 100.
            float calc = (handle_center_y - (con_bg.Top + (con_bg.Height / 2F))) / onepercent_size;

            float final_value = calc * -1;

            slider_value.Value = (int)final_value;
        }

        private void convertToHandleLocation()
        {
            float handle_height = con_handle.Height / 2F;
            float slider_height = slider_bar.Height / 2F;
            float onepercent_size = ((slider_bar.Height / 2F) - handle_height) / 100;

            float sly_value = (float)slider_value.Value;

            // Does the reverse of convertToSliderValue: a value of 100 gives -81 + 91 = top 10,
            // and -100 gives top 172.
            float calc = (sly_value * -1) * onepercent_size;
            float calc_offset = calc + slider_height;
            
            con_handle.Top = (int)calc_offset;
            matchCircleToControl();
        }

        private void updateRingScale()
        {
            // Maps the ring size around its 70-pixel midpoint onto ±127: a width of 100 gives 30 /
            // (30 / 127) = 127, and 40 gives -127.
            ring_scale = (circle_scale.Width - circle_size) / ((((circle_size_max - circle_size_min) / 2F) / 127F));
        }

        public void resetRingSize()
        {
            circle_scale.Width = circle_size;
            circle_scale.Height = circle_size;
            // Records the handle's current position in the box, which is 0 once
            // resetHandleLocation has centred the handle.
            convertToSliderValue();
            matchCircleToControl();
            updateRingScale();
        }

        public void resetHandleLocation()
        {
            // Centres the handle on the bar. With the designer sizes this gives 10 + 91 - 10 = 91.
            int handleTop = (int)((slider_bar.Top + (slider_bar.Height / 2F)) - (con_handle.Height / 2F));
            con_handle.Top = handleTop;
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            // The handle is centred before the ring is reset, so the ring and the box value follow
            // the centred handle.
            resetHandleLocation();
            resetRingSize();
            OnResetMouseClick(e);
        }

        private void circle_scale_MouseHover(object sender, EventArgs e)
        {
           circle_scale.ForeColor = ring_hover_color;
        }

        private void circle_scale_MouseLeave(object sender, EventArgs e)
        {
            circle_scale.ForeColor = ring_color;
        }

        private void con_handle_MouseHover(object sender, EventArgs e)
        {
            con_handle.BackColor = handle_hover_color;
        }

        private void con_handle_MouseLeave(object sender, EventArgs e)
        {
            con_handle.BackColor = handle_color;
        }

        private void slider_value_ValueChanged(object sender, EventArgs e)
        {
            // Typed or arrow-key changes in the box move the handle, and the host receives the
            // same event that a drag raises.
            convertToHandleLocation();
            OnHandleMouseMove(e);
        }
    }
}
