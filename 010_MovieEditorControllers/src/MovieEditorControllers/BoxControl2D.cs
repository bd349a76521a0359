/*
 * Drives a 2D position pad with a resizable ring: the user drags a handle inside a background
 * panel with the left mouse button and resizes a circle around it with the right button. Each drag
 * step clamps the handle to the panel, recomputes the normalized coordinates shown in the labels
 * and exposed through HandleLocation, moves the ring to stay centered on the handle, and then
 * raises hMouseMove. Ring resizing clamps the diameter, recomputes RingSize and raises rMouseMove.
 * The two reset buttons restore the centered handle or the resting ring size before raising their
 * own events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditorControllers {
    public partial class BoxControl2D : UserControl {
        /// <summary>
        /// Cursor position inside the handle (handle coordinates) at the last left-button press;
        /// dragging subtracts it so the same grab point stays under the cursor.
        /// </summary>
        Point MouseDownLocation;

        /// <summary>
        /// Ring diameter bounds in pixels; the constructor derives the resting diameter circle_size
        /// as (150 - 40) / 2 + 40 = 95.
        /// </summary>
        int circle_size_min = 40;
        int circle_size_max = 150;
        int circle_size;
        /// <summary>
        /// Signed ring value computed by updateRingScale, running from about -127 at the minimum
        /// diameter to 127 at the maximum, and 0 at the resting diameter.
        /// </summary>
        float ringScale;

        /// <summary>
        /// Handle offset from the panel center, computed by updateValues; HandleLocation truncates
        /// these to ints.
        /// </summary>
        float realX;
        float realY;

        Color handle_color;
        Color handle_hover_color;
        Color ring_color;
        Color ring_hover_color;

        Point custom_location;
        Point new_location;

        /// <summary>
        /// Raised after the handle drag, the ring resize and the two reset buttons, each only once
        /// the internal state has been updated.
        /// </summary>
        public event EventHandler hMouseMove;
        public event EventHandler rMouseMove;
        public event EventHandler resetPoint;
        public event EventHandler resetRing;
        
        /// <summary>
        /// resetLocation runs before circle_size is set, so the ring is centered on the handle at
        /// its designer size; resetRingSize then applies the 95-pixel resting diameter. The base
        /// colors are captured from the designer values so the leave handlers can restore them
        /// after a hover.
        /// </summary>
        public BoxControl2D() {
            this.InitializeComponent();
            resetLocation();
            circle_size = ((circle_size_max - circle_size_min) / 2) + circle_size_min;
            circle_scale.Enabled = true;
            resetRingSize();
            handle_hover_color = Color.DodgerBlue;
            ring_hover_color = Color.LightSkyBlue;
            handle_color = con_handle.BackColor;
            ring_color = circle_scale.ForeColor;
            this.resetLocation();
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the control and its children together with double
        /// buffering, which reduces flicker while the handle and ring move.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        [Category("Controls"), Description]
        public Point HandleLocation{
            // Rebuilt from realX/realY on each read, so the result reflects the handle's current
            // position.
            get {
                this.custom_location.X = (int)this.realX;
                this.custom_location.Y = (int)this.realY;
                return this.custom_location;
            }
            set {
                this.custom_location = value;
            }
        }

        [Category("Controls"), Description]
        public float RingSize {
            // Stores the value only; the ring is not resized, and the next resize or reset
            // recomputes it from the ring width.
            get { return (this.ringScale); }
            set { this.ringScale = value; }
        }

        [Category("Colors"), Description]
        public Color BackBox {
            get { return this.con_bg.BackColor; }
            set {
                this.con_bg.BackColor = value;
            }
        }

        [Category("Colors"), Description]
        public Color HandleBase {
            // Reading refreshes the cached handle_color from the live BackColor; the setter
            // updates both so that MouseLeave restores the new color.
            get {
                this.handle_color = this.con_handle.BackColor;
                return this.con_handle.BackColor;
            }
            set {
                this.con_handle.BackColor = value;
                this.handle_color = value;
            }
        }

        [Category("Colors"), Description]
        public Color HandleHover {
            get { return this.handle_hover_color; }
            set { this.handle_hover_color = value; }
        }

        [Category("Colors"), Description]
        public Color RingBase {
            get {
                this.ring_color = this.circle_scale.ForeColor;
                return this.circle_scale.ForeColor;
            }
            set {
                this.circle_scale.ForeColor = value;
                this.ring_color = value;
            }
        }

        [Category("Colors"), Description]
        public Color RingHover {
            get { return this.ring_hover_color; }
            set { this.ring_hover_color = value; }
        }

        [Category("Colors"), Description]
        public Color UIElements {
            // The getter reports the point-reset button only, while the setter applies the color
            // to all six buttons and labels.
            get {
                return this.btn_resetPoint.BackColor;
            }
            set {
                this.btn_resetPoint.BackColor = value;
                this.btn_resetRing.BackColor = value;
                this.label_x.BackColor = value;
                this.label_y.BackColor = value;
                this.val_x.BackColor = value;
                this.val_y.BackColor = value;
            }
        }


        [Category("Colors"), Description]
        public Color TextColor {
            get {
                return this.btn_resetPoint.ForeColor;
            }
            set {
                this.btn_resetPoint.ForeColor = value;
                this.btn_resetRing.ForeColor = value;
                this.label_x.ForeColor = value;
                this.label_y.ForeColor = value;
                this.val_x.ForeColor = value;
                this.val_y.ForeColor = value;
            }
        }

        /// <summary>
        /// Negative factors scale each channel toward black: -0.25 multiplies R, G and B by 0.75.
        /// Positive factors move each channel toward 255: 0.5 turns R = 100 into (155 * 0.5) + 100
        /// = 177.5, which truncates to 177. Alpha is kept. Factors outside -1..1 push a channel
        /// outside 0–255, and Color.FromArgb then throws.
        /// </summary>
        public static Color ChangeColorBrightness(Color color, float correctionFactor) {
            float red = (float)color.R;
            float green = (float)color.G;
            float blue = (float)color.B;

            if (correctionFactor < 0) {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            } else {
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }

        /// <summary>
        /// Centers the handle in the panel, then refreshes the values and the ring position so
        /// labels, HandleLocation and ring agree.
        /// </summary>
        public void resetLocation() {
            float centerX = this.con_bg.Left + (this.con_bg.Width / 2.0f) - (this.con_handle.Width / 2.0f);
            float centerY = this.con_bg.Top + (this.con_bg.Height / 2.0f) - (this.con_handle.Height / 2.0f);

            this.con_handle.Left = (int)(centerX);
            this.con_handle.Top = (int)(centerY);

            this.updateValues();
            this.matchCircleToControl();
        }

        protected virtual void OnHandleMouseMove(EventArgs e) {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            EventHandler handler = hMouseMove;
            if (handler != null) {
                handler(this, e);
            }
        }

        protected virtual void OnRingMouseMove(EventArgs e) {
            EventHandler handler = rMouseMove;
            if (handler != null) {
                handler(this, e);
            }
        }

        protected virtual void OnResetPointMouseClick(EventArgs e) {
            EventHandler handler = resetPoint;
            if (handler != null) {
                handler(this, e);
            }
        }

        protected virtual void OnResetRingMouseClick(EventArgs e) {
            EventHandler handler = resetRing;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Maps the handle center to -100..100 on each axis. With a 200-wide panel at Left 0 and a
        /// 30-wide handle, scale_x is (100 - 15) / 100 = 0.85. At the right limit the handle's Left
        /// is 170, its center 185, and normalized_x is (185 - 100) / 0.85 = 100.
        /// </summary>
        private void updateValues() {
            float current_x = (float)this.con_handle.Location.X + (float)(this.con_handle.Size.Width / 2.0);
            float current_y = (float)this.con_handle.Location.Y + (float)(this.con_handle.Size.Height / 2.0);

            float scale_x = (this.con_bg.Width / 2.0f - this.con_handle.Width / 2.0f) / 100.0f;
            float scale_y = (this.con_bg.Height / 2.0f - this.con_handle.Height / 2.0f) / 100.0f;

            float normalized_x = (current_x - (this.con_bg.Left + this.con_bg.Width / 2.0f)) / scale_x;
            float normalized_y = (current_y - (this.con_bg.Top + this.con_bg.Height / 2.0f)) / scale_y;

            // Dividing by 0.78740157 stretches ±100 to about ±127 for HandleLocation, while the
            // labels keep the ±100 value.
            this.realX = normalized_x / 0.78740157f;
            this.realY = normalized_y / 0.78740157f;

            this.val_x.Text = string.Format("{0:N3}", normalized_x);
            this.val_y.Text = string.Format("{0:N3}", normalized_y);

            this.new_location.X = (int)(normalized_x);
            this.new_location.Y = (int)(normalized_y);

            this.custom_location = this.new_location;
        }

        private void con_handle_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// The handle moves by the cursor's displacement from the grab point; e is in handle
        /// coordinates, so adding the current Left/Top turns it into a new position.
        /// </summary>
        private void con_handle_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                this.con_handle.Left = e.X + this.con_handle.Left - MouseDownLocation.X;
                this.con_handle.Top = e.Y + this.con_handle.Top - MouseDownLocation.Y;
                this.matchCircleToControl();

                // Clamps the handle fully inside the panel, so updateValues stays within
                // -100..100; the ring is recentered again after clamping.
                if (this.con_handle.Left < this.con_bg.Left) {
                    this.con_handle.Left = this.con_bg.Left;
                }
                if (this.con_handle.Top < this.con_bg.Top) {
                    this.con_handle.Top = this.con_bg.Top;
                }
                if (this.con_handle.Top > this.con_bg.Top + this.con_bg.Height - this.con_handle.Height) {
                    this.con_handle.Top = this.con_bg.Top + this.con_bg.Height - this.con_handle.Height;
                }
                if (this.con_handle.Left > this.con_bg.Left + this.con_bg.Width - this.con_handle.Width) {
                    this.con_handle.Left = this.con_bg.Left + this.con_bg.Width - this.con_handle.Width;
                }
                this.updateValues();
                this.matchCircleToControl();
                this.OnHandleMouseMove(e);
            }
        }

        private void con_handle_MouseUp(object sender, MouseEventArgs e) {
            this.matchCircleToControl();
        }

        /// <summary>
        /// Centers the ring on the handle's center; it must be called after any change to the
        /// handle position or the ring size, because resizing keeps the ring's top-left corner
        /// fixed.
        /// </summary>
        private void matchCircleToControl() {
            float centerX = (this.con_handle.Left + this.con_handle.Width / 2.0f) - this.circle_scale.Width / 2.0f;
            float centerY = (this.con_handle.Top + this.con_handle.Height / 2.0f) - this.circle_scale.Height / 2.0f;

            this.circle_scale.Left = (int)(centerX);
            this.circle_scale.Top = (int)(centerY);
        }

        /// <summary>
        /// Right-drag only. The cursor is converted from ring coordinates to panel coordinates by
        /// adding the ring's Left/Top, and the diameter is set from its distance to the handle
        /// center.
        /// </summary>
        private void circle_scale_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                float rangeX = this.con_handle.Left + this.con_handle.Width / 2.0f;
                float rangeY = this.con_handle.Top + this.con_handle.Height / 2.0f;
                float mouseX = this.circle_scale.Left + e.X;
                float mouseY = this.circle_scale.Top + e.Y;

                double distance = Math.Sqrt(Math.Pow(mouseX - rangeX, 2) + Math.Pow(mouseY - rangeY, 2));

                // The diameter is twice the distance plus the 40-pixel minimum, then clamped to
                // 40..150. A distance of 30 gives 100, and RingSize becomes (100 - 95) / (55 /
                // 127) ≈ 11.5.
                this.circle_scale.Width = ((int)((distance) * 2) + this.circle_size_min);
                this.circle_scale.Height = ((int)((distance) * 2) + this.circle_size_min);

                if (this.circle_scale.Width < this.circle_size_min) {
                    this.circle_scale.Width = this.circle_size_min;
                    this.circle_scale.Height = this.circle_size_min;
                }

                if (this.circle_scale.Width > this.circle_size_max) {
                    this.circle_scale.Width = this.circle_size_max;
                    this.circle_scale.Height = this.circle_size_max;
                }

                this.updateRingScale();
                this.matchCircleToControl();
                this.OnRingMouseMove(e);
            }
        }

        /// <summary>
        /// The integer width difference is divided by the float 55 / 127, so the result has a
        /// fractional part. A width of 150 gives 127, and a width of 40 gives -127.
        /// </summary>
        private void updateRingScale() {
            this.ringScale = (this.circle_scale.Width - this.circle_size) / (((this.circle_size_max - this.circle_size_min)/2.0f)/127);
        }

        /// <summary>
        /// Recenters the ring after resizing and recomputes RingSize, which comes back as 0 at the
        /// resting diameter.
        /// </summary>
        public void resetRingSize() {
            this.circle_scale.Width = this.circle_size;
            this.circle_scale.Height = this.circle_size;
            this.matchCircleToControl();
            this.updateRingScale();
        }

        /// <summary>
        /// The hover and leave handlers swap between the hover color and the cached base color set
        /// through HandleBase or RingBase.
        /// </summary>
        private void con_handle_MouseHover(object sender, EventArgs e) {
            this.con_handle.BackColor = this.handle_hover_color;
        }

        private void con_handle_MouseLeave(object sender, EventArgs e) {
            this.con_handle.BackColor = this.handle_color;
        }

        private void circle_scale_MouseHover(object sender, EventArgs e) {
            this.circle_scale.ForeColor = this.ring_hover_color;
        }

        private void circle_scale_MouseLeave(object sender, EventArgs e) {
            this.circle_scale.ForeColor = this.ring_color;
        }

        /// <summary>
        /// Resets run before the events are raised, so subscribers reading HandleLocation or
        /// RingSize get the reset values.
        /// </summary>
        private void btn_reset_point_Click(object sender, EventArgs e) {
            this.resetLocation();
            this.OnResetPointMouseClick(e);
        }

        private void btn_resetRing_Click(object sender, EventArgs e) {
            this.resetRingSize();
            this.OnResetRingMouseClick(e);
        }
    }
}
