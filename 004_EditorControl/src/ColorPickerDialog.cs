/*
 * Runs a color picker dialog that keeps one color as two linked models: RGBA channel fields
 * (0–255) and HSV fields (H in degrees, S and V in percent). Every input ends by writing a text
 * box: the wheel, the vertical S and V bars, the horizontal R, G, B and A bars, the thumbs, the
 * presets and typing. That box's TextChanged handler clamps the text, converts to the other model
 * with updateHSV or updateRGB, rebuilds cNew, raises AfterColorChangeEvent, moves the thumbs and
 * repaints. The shared bolLocked flag stops the text writes made during one update from starting
 * further updates. OK and Cancel make colorOld and colorNew agree before closing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EditorControl
{
    /// <summary>
    /// Callers read colorNew and colorOld after the dialog closes, and DialogResult tells which
    /// button closed it.
    /// </summary>
    public class ColorPickerDialog : Form
    {
        /// <summary>
        /// The color being edited. It starts white to match the default channel fields and the
        /// initial text box contents.
        /// </summary>
        private Color cNew = System.Drawing.Color.White;

        /// <summary>
        /// The color shown in the Old swatches. Cancel copies it back into cNew, and OK overwrites
        /// it with cNew.
        /// </summary>
        private Color cOld = System.Drawing.Color.White;

        /// <summary>
        /// These are the RGB side of the model, each 0–255. limitRGBInput, the slider clamps and
        /// updateRGB's rounding keep them in that range.
        /// </summary>
        private int cR = 255;

        private int cG = 255;

        private int cB = 255;

        /// <summary>
        /// Alpha is 0–255 and is changed only through input_a and the alpha bar. It plays no part
        /// in HSV.
        /// </summary>
        private int cA = 255;

        /// <summary>
        /// Hue in whole degrees, 0–360 as typed. updateRGB folds 360 back to 0.
        /// </summary>
        private int cH;

        /// <summary>
        /// Saturation and value are whole percentages, 0–100. V starts at 100 so that the initial
        /// HSV (S 0, V 100) is white.
        /// </summary>
        private int cS;

        private int cV = 100;

        /// <summary>
        /// Scratch values written by updateHSV: the largest and smallest of cR, cG and cB.
        /// </summary>
        private int cMax;

        private int cMin;

        /// <summary>
        /// Wheel radius in pixels. A marker this far from the centre is saturation 100.
        /// </summary>
        private int ctrlRadius = 100;

        /// <summary>
        /// Side of the square wheel control. ctrlWidth / 2 = 108 is the centre that
        /// limitMousePosition and updateCtrl measure from.
        /// </summary>
        private int ctrlWidth = 216;

        /// <summary>
        /// Pixel width of the R, G, B and A bars, and the X range of their thumbs. X 152 maps to
        /// channel value 255.
        /// </summary>
        private int rgbaWidth = 152;

        /// <summary>
        /// Pixel height of the S and V bars, and the Y range of their thumbs. Y 214 maps to 100
        /// percent.
        /// </summary>
        private int coverWidth = 214;

        /// <summary>
        /// Marker position in wheel coordinates. It starts at the centre, which is saturation 0 and
        /// matches the white default.
        /// </summary>
        private int mouseX = 108;

        private int mouseY = 108;

        /// <summary>
        /// True between MouseDown and MouseUp on the wheel, so that MouseMove only picks colors
        /// while dragging.
        /// </summary>
        private bool bolMouseDown;

        /// <summary>
        /// These are per-thumb drag flags. Each is set by its thumb's MouseDown and cleared by its
        /// MouseUp.
        /// </summary>
        private bool bolSliderSMouseDown;

        private bool bolSliderVMouseDown;

        private bool bolSliderRMouseDown;

        private bool bolSliderGMouseDown;

        private bool bolSliderBMouseDown;

        private bool bolSliderAMouseDown;

        /// <summary>
        /// Re-entry guard. It is true while a handler writes the other text boxes, so their
        /// TextChanged handlers (all except alpha) only re-display their own field instead of
        /// running another full update. Code that wants a text write to drive a full update clears
        /// it first.
        /// </summary>
        private bool bolLocked;

        /// <summary>
        /// Thumb locations inside their slider panels. Each panel sits 6 pixels, half a thumb,
        /// before its bar, so a thumb at offset Y (or X) is centred on bar row Y (or column X).
        /// </summary>
        private System.Drawing.Point pointS = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Y 214 is the bottom of the V bar, which matches cV = 100.
        /// </summary>
        private System.Drawing.Point pointV = new System.Drawing.Point(0, 214);

        /// <summary>
        /// The R, G, B and A thumbs start at X 152, the right end, which matches their 255
        /// defaults.
        /// </summary>
        private System.Drawing.Point pointR = new System.Drawing.Point(152, 0);

        private System.Drawing.Point pointG = new System.Drawing.Point(152, 0);

        private System.Drawing.Point pointB = new System.Drawing.Point(152, 0);

        private System.Drawing.Point pointA = new System.Drawing.Point(152, 0);

        /// <summary>
        /// Component container. It owns imageList1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Panel hosting the wheel picture box pB_ctrl.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx panel_color;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label4;

        private Label label5;

        private Label label6;

        private Label label7;

        private Label label8;

        private Label label9;

        private Label label10;

        /// <summary>
        /// The text boxes are the hub of the dialog. Sliders, the wheel and presets finish by
        /// writing one, and that box's TextChanged handler performs the update.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX input_r;

        private DevComponents.DotNetBar.Controls.TextBoxX input_h;

        private DevComponents.DotNetBar.Controls.TextBoxX input_g;

        private DevComponents.DotNetBar.Controls.TextBoxX input_s;

        private DevComponents.DotNetBar.Controls.TextBoxX input_b;

        private DevComponents.DotNetBar.Controls.TextBoxX input_v;

        private DevComponents.DotNetBar.Controls.TextBoxX input_a;

        /// <summary>
        /// Holds six lowercase hex digits for R, G and B with no prefix. Alpha is not included.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX input_x;

        /// <summary>
        /// Preview swatches. pB_new and pB_old paint their color opaque, while pB_newA and pB_oldA
        /// use its alpha.
        /// </summary>
        private PictureBox pB_new;

        private PictureBox pB_old;

        /// <summary>
        /// pB_v and pB_s are the 214-pixel vertical V and S bars, and pB_ctrl is the hue and
        /// saturation wheel.
        /// </summary>
        private PictureBox pB_v;

        private PictureBox pB_ctrl;

        /// <summary>
        /// Button state images. The OK and Cancel mouse handlers switch between indices 0, 1 and 2.
        /// </summary>
        private ImageList imageList1;

        private Button btn_cancel;

        private Button btn_ok;

        private PictureBox pB_s;

        private Panel panel_sliderSBack;

        private PictureBox pB_sliderS;

        private Panel panel_sliderVBack;

        private PictureBox pB_sliderV;

        private Panel panel_sliderRBack;

        private PictureBox pB_sliderR;

        private PictureBox pB_r;

        private Label label13;

        private Panel panel_sliderGBack;

        private PictureBox pB_sliderG;

        private PictureBox pB_g;

        private Label label14;

        private Panel panel_sliderABack;

        private PictureBox pB_sliderA;

        private PictureBox pB_a;

        private Panel panel_sliderBBack;

        private PictureBox pB_sliderB;

        private Label label15;

        private PictureBox pB_b;

        private Label label16;

        private PictureBox pB_newA;

        private PictureBox pB_oldA;

        /// <summary>
        /// Preset swatches. Each Click handler writes fixed channel values.
        /// </summary>
        private PictureBox pB_red;

        private PictureBox pB_green;

        private PictureBox pB_blue;

        private PictureBox pB_transparent;

        private PictureBox pB_black;

        private PictureBox pB_white;

        private PictureBox pB_yellow;

        private PictureBox pB_cyan;

        private PictureBox pB_magenta;

        private Panel panel1;

        /// <summary>
        /// Setting this only stores the color. Call updateValue afterwards to load it into the
        /// fields, boxes, thumbs and wheel. After Cancel it equals colorOld.
        /// </summary>
        public Color colorNew
        {
            get
            {
                return this.cNew;
            }
            set
            {
                this.cNew = value;
            }
        }
        /// <summary>
        /// Setting this only stores the color. The Old swatches show it on their next paint.
        /// </summary>
        public Color colorOld
        {
            get
            {
                return this.cOld;
            }
            set
            {
                this.cOld = value;
            }
        }
        /// <summary>
        /// Raised through ChangeNewColor with the form's Tag. Alpha-only edits made through input_a
        /// assign cNew directly and do not raise it.
        /// </summary>
        public event ColorChangeEvent AfterColorChangeEvent;
        /// <summary>
        /// Stores the color before raising the event, so handlers that read colorNew already see
        /// the new value. Nothing is raised when there are no subscribers.
        /// </summary>
        private void ChangeNewColor(Color newColor)
        {
            this.cNew = newColor;
            if (this.AfterColorChangeEvent != null)
            {
                ColorChangeEventArgs e = new ColorChangeEventArgs(this.cNew, newColor, this.Tag);
                this.AfterColorChangeEvent(this, e);
            }
        }
        /// <summary>
        /// Refreshes every bar, swatch and the wheel for the white defaults. It moves the six
        /// thumbs to their starting points, so the layout matches the field values without a call
        /// to updateValue.
        /// </summary>
        public ColorPickerDialog()
        {
            this.InitializeComponent();
            this.pB_s.Refresh();
            this.pB_v.Refresh();
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pB_a.Refresh();
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_old.Refresh();
            this.pB_oldA.Refresh();
            this.pB_ctrl.Refresh();
            this.pB_sliderS.Location = this.pointS;
            this.pB_sliderV.Location = this.pointV;
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderB.Location = this.pointB;
            this.pB_sliderA.Location = this.pointA;
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.pB_sliderA.Refresh();
        }
        /// <summary>
        /// Records the color being replaced for the Old swatches, while the edited color still
        /// starts as white. It positions only the S and V thumbs. Editing starts from oldColor only
        /// if colorNew is set and updateValue is called.
        /// </summary>
        public ColorPickerDialog(Color oldColor)
        {
            this.InitializeComponent();
            this.cOld = oldColor;
            this.pB_old.BackColor = this.cOld;
            this.pB_oldA.Refresh();
            this.pB_sliderS.Location = this.pointS;
            this.pB_sliderV.Location = this.pointV;
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
        }
        /// <summary>
        /// Loads cNew into every part of the dialog: channel fields, text boxes, HSV, thumbs and
        /// the wheel marker. It runs with bolLocked set, so the text writes only echo the fields.
        /// input_a's handler has no lock check, but it rebuilds cNew from the same channels, so the
        /// color keeps the same ARGB value.
        /// </summary>
        public void updateValue()
        {
            this.bolLocked = true;
            this.cA = this.cNew.A;
            this.cR = this.cNew.R;
            this.cG = this.cNew.G;
            this.cB = this.cNew.B;
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_old.Refresh();
            this.pB_oldA.Refresh();
            this.input_a.Text = this.cNew.A.ToString();
            this.input_r.Text = this.cNew.R.ToString();
            this.input_g.Text = this.cNew.G.ToString();
            this.input_b.Text = this.cNew.B.ToString();
            // Hex digits come from the channel fields just set, for example 255, 128, 0 gives
            // "ff8000".
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            // HSV must be computed before the H, S and V boxes and the thumb positions below read
            // it.
            this.updateHSV();
            this.input_h.Text = this.cH.ToString();
            this.input_s.Text = this.cS.ToString();
            this.input_v.Text = this.cV.ToString();
            // Thumb positions scale the percentage by bar height. S 50 on the 214-pixel bar gives
            // Y 107.
            this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
            this.pointV.Y = (int)(this.cV / 100f * this.pB_v.Height);
            this.pB_sliderS.Location = this.pointS;
            this.pB_sliderV.Location = this.pointV;
            this.pB_s.Refresh();
            this.pB_v.Refresh();
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            // Channel values map to X over the bar width. 128 gives 128 / 255 × 152 = 76.3,
            // truncated to 76.
            this.pointR.X = (int)(this.cR / 255f * this.pB_r.Width);
            this.pointG.X = (int)(this.cG / 255f * this.pB_g.Width);
            this.pointB.X = (int)(this.cB / 255f * this.pB_b.Width);
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderB.Location = this.pointB;
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            // The marker is placed from H and S, which were computed above, before the wheel
            // repaints.
            this.updateCtrl();
            this.pB_ctrl.Refresh();
            this.bolLocked = false;
        }
        private string toHexString(int i)
        {
            string hex = System.Convert.ToString(i, 16);
            if (hex.Length < 2)
            {
                hex = "0" + hex;
            }
            return hex;
        }
        private int toHex(char c)
        {
            int value = -1;
            try
            {
                value = int.Parse(c.ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
            }
            if (value >= 16 || value < 0)
            {
                value = -1;
            }
            return value;
        }
        private string limitRGBInput(string x)
        {
            if (x.Length < 1 || x.Length > 3)
            {
                return "0";
            }
            string result;
            try
            {
                int value = System.Convert.ToInt32(x);
                if (value < 0)
                {
                    value = 0;
                }
                if (value > 255)
                {
                    value = 255;
                }
                result = value.ToString();
            }
            catch
            {
                result = "0";
            }
            return result;
        }
        private string limitHInput(string x)
        {
            if (x.Length < 1 || x.Length > 3)
            {
                return "0";
            }
            string result;
            try
            {
                int value = System.Convert.ToInt32(x);
                if (value < 0)
                {
                    value = 0;
                }
                if (value > 360)
                {
                    value = 360;
                }
                result = value.ToString();
            }
            catch
            {
                result = "0";
            }
            return result;
        }
        private string limitSVInput(string x)
        {
            if (x.Length < 1 || x.Length > 3)
            {
                return "0";
            }
            string result;
            try
            {
                int value = System.Convert.ToInt32(x);
                if (value < 0)
                {
                    value = 0;
                }
                if (value > 100)
                {
                    value = 100;
                }
                result = value.ToString();
            }
            catch
            {
                result = "0";
            }
            return result;
        }
        /// <summary>
        /// Turns a point in wheel coordinates into hue and saturation. A point outside the circle
        /// moves the marker onto the rim. The method then rebuilds RGB with the current V and
        /// pushes the result to the texts, bars and thumbs. Because Y points down, angles grow
        /// clockwise on screen: right of centre is 0° and straight down is 90°.
        /// </summary>
        private void limitMousePosition(int x, int y)
        {
            // Offsets from the centre (108, 108). ctrlWidth / 2 uses integer division.
            double dx = x - this.ctrlWidth / 2;
            double dy = y - this.ctrlWidth / 2;
            // The angle inside the quadrant, 0 to π/2, found from the absolute offsets. Each
            // branch below turns it into a full angle and mirrors the rim point back into the
            // right quadrant.
            double quadrantAngle = System.Math.Atan2(System.Math.Abs(dy), System.Math.Abs(dx));
            double angle;
            double distance = System.Math.Sqrt(System.Math.Pow(dx, 2.0) + System.Math.Pow(dy, 2.0));
            // A point straight right of centre (dx > 0, dy == 0) takes the else branch and gets
            // angle = 2π, so cH becomes 360, which updateRGB folds back to 0. The exact centre falls
            // to the last branch with angle = π, giving H 180 and S 0.
            if (dx > 0.0)
            {
                // Below and right of centre on screen, the full angle equals the quadrant angle.
                if (dy > 0.0)
                {
                    angle = quadrantAngle;
                    // A point outside the circle lands on the rim along the same direction. (208,
                    // 208) is 141.4 pixels out at π/4, so the marker goes to 108 + 100 × 0.707 =
                    // (178, 178), giving H 45 and S 100.
                    if (distance > this.ctrlRadius)
                    {
                        this.mouseX = (int)(this.ctrlWidth / 2.0 + this.ctrlRadius * System.Math.Cos(quadrantAngle));
                        this.mouseY = (int)(this.ctrlWidth / 2.0 + this.ctrlRadius * System.Math.Sin(quadrantAngle));
                    }
                    else
                    {
                        this.mouseX = x;
                        this.mouseY = y;
                    }
                }
                else
                {
                    // Above and right, the angle is 2π minus the quadrant angle, so (208, 8) gives
                    // 315°.
                    angle = 6.2831853071795862 - quadrantAngle;
                    if (distance > this.ctrlRadius)
                    {
                        this.mouseX = (int)(this.ctrlWidth / 2.0 + this.ctrlRadius * System.Math.Cos(quadrantAngle));
                        this.mouseY = (int)(this.ctrlWidth / 2.0 - this.ctrlRadius * System.Math.Sin(quadrantAngle));
                    }
                    else
                    {
                        this.mouseX = x;
                        this.mouseY = y;
                    }
                }
            }
            else if (dy > 0.0)
            {
                // Below and left, the angle is π minus the quadrant angle, so (8, 208) gives 135°.
                angle = System.Math.PI - quadrantAngle;
                if (distance > this.ctrlRadius)
                {
                    this.mouseX = (int)(this.ctrlWidth / 2.0 - this.ctrlRadius * System.Math.Cos(quadrantAngle));
                    this.mouseY = (int)(this.ctrlWidth / 2.0 + this.ctrlRadius * System.Math.Sin(quadrantAngle));
                }
                else
                {
                    this.mouseX = x;
                    this.mouseY = y;
                }
            }
            else
            {
                // Above and left, plus the remaining axis cases, the angle is π plus the quadrant
                // angle. (58, 58) gives 225°, and a point straight above centre gives 270°.
                angle = System.Math.PI + quadrantAngle;
                if (distance > this.ctrlRadius)
                {
                    this.mouseX = (int)(this.ctrlWidth / 2.0 - this.ctrlRadius * System.Math.Cos(quadrantAngle));
                    this.mouseY = (int)(this.ctrlWidth / 2.0 - this.ctrlRadius * System.Math.Sin(quadrantAngle));
                }
                else
                {
                    this.mouseX = x;
                    this.mouseY = y;
                }
            }
            // Locks so that the H, S, R, G and B text writes below only echo the fields instead of
            // re-running their handlers.
            this.bolLocked = true;
            // Converts radians to degrees, truncated toward zero to a whole number.
            this.cH = (int)(angle * 180.0 / System.Math.PI);
            // Saturation is the distance as a floored percent of the radius, and 100 once the
            // point is past the rim. A distance of 70.7 gives S 70.
            this.cS = ((distance > this.ctrlRadius) ? 100 : ((int)System.Math.Floor(100.0 * (distance / this.ctrlRadius))));
            this.input_h.Text = this.cH.ToString();
            this.input_s.Text = this.cS.ToString();
            // Only the S thumb moves, because the wheel leaves V unchanged.
            this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
            this.pB_sliderS.Location = this.pointS;
            // updateRGB must run before the color is built from the channel fields on the next
            // line.
            this.updateRGB();
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_s.Refresh();
            this.pB_v.Refresh();
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            // Each channel maps to X on the 152-pixel bars. Red 255 gives X 152.
            this.pointR.X = (int)(this.cR / 255f * this.pB_r.Width);
            this.pointG.X = (int)(this.cG / 255f * this.pB_g.Width);
            this.pointB.X = (int)(this.cB / 255f * this.pB_b.Width);
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderB.Location = this.pointB;
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.bolLocked = false;
        }
        /// <summary>
        /// Converts cH, cS and cV into cR, cG and cB, rounding each level to the nearest integer.
        /// For H 30, S 100, V 100: sector 0, fraction 0.5, fullLevel 255, floorLevel 0 and
        /// risingLevel floor(127.5 + 0.5) = 128, so RGB is (255, 128, 0). It overwrites cH when cH
        /// is 360.
        /// </summary>
        private void updateRGB()
        {
            // Folding keeps 360 from becoming sector 6. Sector 6 would take the default branch
            // with fraction 0 and give (255, 0, 255) at full S and V instead of red.
            if (this.cH >= 360)
            {
                this.cH = 0;
            }
            // sector is the 60° sector 0 to 5 and fraction the position inside it. fullLevel is the
            // full level, floorLevel the floor level, fallingLevel falls across the sector and
            // risingLevel rises.
            float sectorPosition = (float)this.cH / 60f;
            int sector = (int)System.Math.Floor((double)sectorPosition);
            float fraction = sectorPosition - (float)sector;
            int fullLevel = (int)System.Math.Floor((double)((float)this.cV / 100f * 255f + 0.5f));
            int floorLevel = (int)System.Math.Floor((double)((float)this.cV / 100f * 255f * (1f - (float)this.cS / 100f) + 0.5f));
            int fallingLevel = (int)System.Math.Floor((double)((float)this.cV / 100f * 255f * (1f - (float)this.cS / 100f * fraction) + 0.5f));
            int risingLevel = (int)System.Math.Floor((double)((float)this.cV / 100f * 255f * (1f - (1f - fraction) * (float)this.cS / 100f) + 0.5f));
            // Zero saturation is gray, so all three channels take fullLevel. V 50 gives 128, 128,
            // 128.
            if (this.cS == 0)
            {
                this.cR = (this.cG = (this.cB = fullLevel));
                return;
            }
            // In each 60° sector one channel is full, one sits at the floor, and the third rises
            // or falls with fraction.
            switch (sector)
            {
                case 0:
                    this.cR = fullLevel;
                    this.cG = risingLevel;
                    this.cB = floorLevel;
                    return;
                case 1:
                    this.cR = fallingLevel;
                    this.cG = fullLevel;
                    this.cB = floorLevel;
                    return;
                case 2:
                    this.cR = floorLevel;
                    this.cG = fullLevel;
                    this.cB = risingLevel;
                    return;
                case 3:
                    this.cR = floorLevel;
                    this.cG = fallingLevel;
                    this.cB = fullLevel;
                    return;
                case 4:
                    this.cR = risingLevel;
                    this.cG = floorLevel;
                    this.cB = fullLevel;
                    return;
                // Sector 5 covers 300° to just under 360°. Red is full, and blue falls from full
                // toward the floor.
                default:
                    this.cR = fullLevel;
                    this.cG = floorLevel;
                    this.cB = fallingLevel;
                    return;
            }
        }
        /// <summary>
        /// Derives cV, cS and cH from the RGB fields in whole units. For (255, 128, 0): max 255 and
        /// min 0 give V 100 and S 100, and since red is the max with G ≥ B, H = (int)(60 × 128 /
        /// 255) = 30.
        /// </summary>
        private void updateHSV()
        {
            this.cMax = ((this.cR > this.cG) ? this.cR : this.cG);
            this.cMax = ((this.cMax > this.cB) ? this.cMax : this.cB);
            this.cMin = ((this.cR < this.cG) ? this.cR : this.cG);
            this.cMin = ((this.cMin < this.cB) ? this.cMin : this.cB);
            // V is the max as a rounded percent. Max 128 gives 50.2 + 0.5, floored to 50.
            this.cV = (int)System.Math.Floor(100f * ((float)this.cMax / 255f) + 0.5);
            // S is 1 − min/max as a rounded percent. For (200, 100, 50) that is 75. Black gets 0
            // so that a zero max is never a divisor.
            this.cS = (int)((this.cMax != 0) ? System.Math.Floor(100f * (1f - (float)this.cMin / (float)this.cMax) + 0.5) : 0.0);
            // Grays, including black and white, get hue 0. The divisions below need max ≠ min.
            if (this.cMax == this.cMin)
            {
                this.cH = 0;
                return;
            }
            if (this.cMax == this.cR)
            {
                if (this.cG >= this.cB)
                {
                    this.cH = (int)(60f * (float)(this.cG - this.cB) / (float)(this.cMax - this.cMin));
                    return;
                }
                // Red max with B above G gives a hue below 360. (255, 0, 128) gives 360 − 30 =
                // 330.
                this.cH = 360 - (int)(60f * (float)(this.cB - this.cG) / (float)(this.cMax - this.cMin));
                return;
            }
            else
            {
                if (this.cMax == this.cG)
                {
                    // Green max puts the hue around 120, offset by B − R. (0, 255, 128) gives 150.
                    // The cast truncates toward zero, so (128, 255, 0) gives −30 + 120 = 90.
                    this.cH = (int)(60f * (float)(this.cB - this.cR) / (float)(this.cMax - this.cMin)) + 120;
                    return;
                }
                if (this.cMax == this.cB)
                {
                    // Blue max puts the hue around 240. (0, 128, 255) gives (int)(−30.1) + 240 =
                    // 210.
                    this.cH = (int)(60f * (float)(this.cR - this.cG) / (float)(this.cMax - this.cMin)) + 240;
                    return;
                }
                return;
            }
        }
        /// <summary>
        /// Places the wheel marker from H and S, the inverse of limitMousePosition. The radius is S
        /// percent of 100 pixels, and the angle is measured clockwise on screen. H 90 with S 50 is
        /// 50 pixels straight down, at (108, 158). Only mouseX and mouseY change, so callers
        /// repaint pB_ctrl themselves.
        /// </summary>
        private void updateCtrl()
        {
            double radius = (double)(this.ctrlRadius * this.cS / 100f);
            double angle = (double)this.cH * System.Math.PI / 180.0;
            this.mouseX = this.ctrlWidth / 2 + (int)(radius * System.Math.Cos(angle));
            this.mouseY = this.ctrlWidth / 2 + (int)(radius * System.Math.Sin(angle));
        }
        /// <summary>
        /// Full update after the red text changes: clamp, parse into cR, rebuild the hex and cNew,
        /// recompute HSV and the marker, move the S, V and R thumbs and refresh the H, S and V
        /// boxes, all under bolLocked.
        /// </summary>
        private void input_r_TextChanged(object sender, System.EventArgs e)
        {
            // While another handler is updating, this only re-displays cR. That also ends the
            // chain of events raised when input_r.Text is written during an update.
            if (this.bolLocked)
            {
                this.input_r.Text = this.cR.ToString();
                return;
            }
            // Locks before writing back the clamped text, because that write raises this same
            // event again.
            this.bolLocked = true;
            this.input_r.Text = this.limitRGBInput(this.input_r.Text);
            this.cR = System.Convert.ToInt32(this.input_r.Text);
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            // pB_v paints from the RGB fields, which are already current. pB_s needs the new cV,
            // so it is refreshed after updateHSV.
            this.pB_v.Refresh();
            this.updateHSV();
            this.updateCtrl();
            this.pB_ctrl.Refresh();
            this.pB_s.Refresh();
            // The G and B gradients include red, so all three channel bars repaint.
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            // Only the thumbs whose values changed are moved. S, V and R move here, and G and B
            // keep their place.
            this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
            this.pointV.Y = (int)(this.cV / 100f * this.pB_v.Height);
            this.pointR.X = (int)(this.cR / 255f * this.pB_r.Width);
            this.pB_sliderS.Location = this.pointS;
            this.pB_sliderV.Location = this.pointV;
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            // The G and B thumbs still repaint because their fill is cNew.
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            // The H, S and V boxes are written under the lock, so their handlers only echo the
            // fields.
            this.input_s.Text = this.cS.ToString();
            this.input_v.Text = this.cV.ToString();
            this.input_h.Text = this.cH.ToString();
            this.bolLocked = false;
        }
        /// <summary>
        /// Same steps as the red handler, applied to green and the G thumb.
        /// </summary>
        private void input_g_TextChanged(object sender, System.EventArgs e)
        {
            if (this.bolLocked)
            {
                this.input_g.Text = this.cG.ToString();
                return;
            }
            this.bolLocked = true;
            this.input_g.Text = this.limitRGBInput(this.input_g.Text);
            this.cG = System.Convert.ToInt32(this.input_g.Text);
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_v.Refresh();
            this.updateHSV();
            this.updateCtrl();
            this.pB_ctrl.Refresh();
            this.pB_s.Refresh();
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
            this.pointV.Y = (int)(this.cV / 100f * this.pB_v.Height);
            this.pointG.X = (int)(this.cG / 255f * this.pB_g.Width);
            this.pB_sliderS.Location = this.pointS;
            this.pB_sliderV.Location = this.pointV;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.input_s.Text = this.cS.ToString();
            this.input_v.Text = this.cV.ToString();
            this.input_h.Text = this.cH.ToString();
            this.bolLocked = false;
        }
        /// <summary>
        /// Same steps as the red handler, applied to blue and the B thumb.
        /// </summary>
        private void input_b_TextChanged(object sender, System.EventArgs e)
        {
            if (this.bolLocked)
            {
                this.input_b.Text = this.cB.ToString();
                return;
            }
            this.bolLocked = true;
            this.input_b.Text = this.limitRGBInput(this.input_b.Text);
            this.cB = System.Convert.ToInt32(this.input_b.Text);
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_v.Refresh();
            this.updateHSV();
            this.updateCtrl();
            this.pB_ctrl.Refresh();
            this.pB_s.Refresh();
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
            this.pointV.Y = (int)(this.cV / 100f * this.pB_v.Height);
            this.pointB.X = (int)(this.cB / 255f * this.pB_b.Width);
            this.pB_sliderS.Location = this.pointS;
            this.pB_sliderV.Location = this.pointV;
            this.pB_sliderB.Location = this.pointB;
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.input_s.Text = this.cS.ToString();
            this.input_v.Text = this.cV.ToString();
            this.input_h.Text = this.cH.ToString();
            this.bolLocked = false;
        }
        /// <summary>
        /// Alpha is independent of HSV, so this only clamps, stores cA, rebuilds cNew and moves the
        /// A thumb, where 128 gives X 76. It has no bolLocked check, so it runs fully even when
        /// another handler writes input_a.
        /// </summary>
        private void input_a_TextChanged(object sender, System.EventArgs e)
        {
            this.input_a.Text = this.limitRGBInput(this.input_a.Text);
            this.cA = System.Convert.ToInt32(this.input_a.Text);
            // cNew is assigned directly rather than through ChangeNewColor, so no change event is
            // raised for alpha.
            this.cNew = System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB);
            this.pointA.X = (int)(this.cA / 255f * this.pB_a.Width);
            this.pB_sliderA.Location = this.pointA;
            this.pB_sliderA.Refresh();
            this.pB_newA.Refresh();
        }
        /// <summary>
        /// Full update from a typed hue: clamp to 0–360, place the marker, convert to RGB and raise
        /// the change. The R, G, B and hex boxes are written under the lock so their handlers just
        /// echo. S and V do not change, so their thumbs stay put and only repaint.
        /// </summary>
        private void input_h_TextChanged(object sender, System.EventArgs e)
        {
            if (this.bolLocked)
            {
                this.input_h.Text = this.cH.ToString();
                return;
            }
            this.bolLocked = true;
            this.input_h.Text = this.limitHInput(this.input_h.Text);
            this.cH = System.Convert.ToInt32(this.input_h.Text);
            // updateCtrl reads cH before updateRGB folds 360 to 0. Both values give the same
            // angle.
            this.updateCtrl();
            this.updateRGB();
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_ctrl.Refresh();
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_s.Refresh();
            this.pB_v.Refresh();
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.pointR.X = (int)(this.cR / 255f * this.pB_r.Width);
            this.pointG.X = (int)(this.cG / 255f * this.pB_g.Width);
            this.pointB.X = (int)(this.cB / 255f * this.pB_b.Width);
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderB.Location = this.pointB;
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.bolLocked = false;
        }
        /// <summary>
        /// Same flow as the hue handler for a typed saturation, with the S thumb moved first. S 50
        /// places it at Y 107.
        /// </summary>
        private void input_s_TextChanged(object sender, System.EventArgs e)
        {
            if (this.bolLocked)
            {
                this.input_s.Text = this.cS.ToString();
                return;
            }
            this.bolLocked = true;
            this.input_s.Text = this.limitSVInput(this.input_s.Text);
            this.cS = System.Convert.ToInt32(this.input_s.Text);
            this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
            this.pB_sliderS.Location = this.pointS;
            this.updateCtrl();
            this.updateRGB();
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_ctrl.Refresh();
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_s.Refresh();
            this.pB_v.Refresh();
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.pointR.X = (int)(this.cR / 255f * this.pB_r.Width);
            this.pointG.X = (int)(this.cG / 255f * this.pB_g.Width);
            this.pointB.X = (int)(this.cB / 255f * this.pB_b.Width);
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderB.Location = this.pointB;
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.bolLocked = false;
        }
        /// <summary>
        /// Same flow for a typed value. V 25 places the V thumb at 214 × 0.25 = 53.5, truncated to
        /// 53.
        /// </summary>
        private void input_v_TextChanged(object sender, System.EventArgs e)
        {
            if (this.bolLocked)
            {
                this.input_v.Text = this.cV.ToString();
                return;
            }
            this.bolLocked = true;
            this.input_v.Text = this.limitSVInput(this.input_v.Text);
            this.cV = System.Convert.ToInt32(this.input_v.Text);
            this.pointV.Y = (int)(this.cV / 100f * this.pB_v.Height);
            this.pB_sliderV.Location = this.pointV;
            this.updateCtrl();
            this.updateRGB();
            this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
            this.pB_ctrl.Refresh();
            this.pB_new.Refresh();
            this.pB_newA.Refresh();
            this.pB_s.Refresh();
            this.pB_v.Refresh();
            this.pB_sliderS.Refresh();
            this.pB_sliderV.Refresh();
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            this.pointR.X = (int)(this.cR / 255f * this.pB_r.Width);
            this.pointG.X = (int)(this.cG / 255f * this.pB_g.Width);
            this.pointB.X = (int)(this.cB / 255f * this.pB_b.Width);
            this.pB_sliderR.Location = this.pointR;
            this.pB_sliderG.Location = this.pointG;
            this.pB_sliderB.Location = this.pointB;
            this.pB_r.Refresh();
            this.pB_g.Refresh();
            this.pB_b.Refresh();
            this.pB_sliderR.Refresh();
            this.pB_sliderG.Refresh();
            this.pB_sliderB.Refresh();
            this.bolLocked = false;
        }
        /// <summary>
        /// Draws the saturation bar for the current hue and V. It sets S to 100 and runs updateRGB
        /// to get the fully saturated channels, then blends each row from them toward white scaled
        /// by V. The finally block restores S and RGB, so painting leaves the model unchanged even
        /// if drawing throws.
        /// </summary>
        private void pB_s_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int savedS = this.cS;
            int savedR = this.cR;
            int savedG = this.cG;
            int savedB = this.cB;
            this.cS = 100;
            this.updateRGB();
            try
            {
                for (int i = 0; i < this.coverWidth; i++)
                {
                    // Row i is drawn at Y 213 − i. Row i 0 (the bottom) uses the saturated
                    // channels, and as i nears 214 each channel approaches 255 × V / 100. The bar
                    // therefore runs from low saturation at the top to full at the bottom,
                    // matching S = Y / 214.
                    System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, (int)((255f - (255 - this.cR) * ((float)this.coverWidth - (float)i) / this.coverWidth) * this.cV / 100f), (int)((255f - (255 - this.cG) * ((float)this.coverWidth - (float)i) / this.coverWidth) * this.cV / 100f), (int)((255f - (255f - this.cB) * ((float)this.coverWidth - (float)i) / this.coverWidth) * this.cV / 100f)));
                    e.Graphics.FillRectangle(brush, 0, this.coverWidth - i - 1, this.pB_s.Width, 1);
                }
            }
            finally
            {
                this.cS = savedS;
                this.cR = savedR;
                this.cG = savedG;
                this.cB = savedB;
            }
        }
        /// <summary>
        /// Row i gets i / 214 of each current channel. The bar runs from black at the top to the
        /// current color at the bottom, the same direction as V = Y / 214.
        /// </summary>
        private void pB_v_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int i = 0; i < this.coverWidth; i++)
            {
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, (int)((float)(i * this.cR) / (float)this.coverWidth), (int)((float)(i * this.cG) / (float)this.coverWidth), (int)((float)(i * this.cB) / (float)this.coverWidth)));
                e.Graphics.FillRectangle(brush, 0, i, this.pB_v.Width, 1);
            }
        }
        /// <summary>
        /// Opaque preview of cNew with a one-pixel dark line across the top.
        /// </summary>
        private void pB_new_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cNew.R, this.cNew.G, this.cNew.B));
            e.Graphics.FillRectangle(brush, 0, 0, this.pB_new.Width, this.pB_new.Height);
            System.Drawing.SolidBrush topEdgeBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.FillRectangle(topEdgeBrush, 0, 0, this.pB_new.Width, 1);
        }
        /// <summary>
        /// Same preview at cNew's alpha, drawn over the box's background image so lower alpha lets
        /// that image show through.
        /// </summary>
        private void pB_newA_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this.cNew.A, this.cNew.R, this.cNew.G, this.cNew.B));
            e.Graphics.FillRectangle(brush, 0, 0, this.pB_newA.Width, this.pB_newA.Height);
            System.Drawing.SolidBrush topEdgeBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.FillRectangle(topEdgeBrush, 0, 0, this.pB_newA.Width, 1);
        }
        /// <summary>
        /// The fixed 60 × 32 fill covers the whole 60 × 24 box.
        /// </summary>
        private void pB_old_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cOld.R, this.cOld.G, this.cOld.B));
            e.Graphics.FillRectangle(brush, 0, 0, 60, 32);
        }
        private void pB_oldA_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this.cOld.A, this.cOld.R, this.cOld.G, this.cOld.B));
            e.Graphics.FillRectangle(brush, 0, 0, 60, 32);
        }
        /// <summary>
        /// Draws the wheel overlay and marker. The circle uses the current RGB with alpha floor((1
        /// − V/100) × 255): V 100 gives 0, V 50 gives 127 and V 0 gives an opaque circle. It is
        /// inset to a 206-pixel circle at (5, 5). The marker is three rings on mouseX, mouseY: a
        /// faint 4-pixel shadow, a dark ring and a lighter inner ring.
        /// </summary>
        private void pB_ctrl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb((int)System.Math.Floor((double)((1f - (float)this.cV / 100f) * 255f)), this.cR, this.cG, this.cB));
            System.Drawing.Pen shadowPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(30, 0, 0, 0), 4f);
            System.Drawing.Pen outerRingPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 22, 22, 22), 1f);
            System.Drawing.Pen innerRingPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(60, 0, 0, 0), 1f);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(brush, (this.ctrlWidth - this.coverWidth) / 2 + 4, (this.ctrlWidth - this.coverWidth) / 2 + 4, this.coverWidth - 8, this.coverWidth - 8);
            e.Graphics.DrawEllipse(shadowPen, this.mouseX - 5, this.mouseY - 5, 10, 10);
            e.Graphics.DrawEllipse(outerRingPen, this.mouseX - 3, this.mouseY - 3, 6, 6);
            e.Graphics.DrawEllipse(innerRingPen, this.mouseX - 2, this.mouseY - 2, 4, 4);
        }
        /// <summary>
        /// Starts a drag and applies the press point at once, so a single click picks a color.
        /// </summary>
        private void pB_ctrl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolMouseDown = true;
            this.limitMousePosition(e.X, e.Y);
            this.pB_ctrl.Refresh();
        }
        /// <summary>
        /// Ignores moves unless the button went down on the wheel.
        /// </summary>
        private void pB_ctrl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolMouseDown)
            {
                this.limitMousePosition(e.X, e.Y);
                this.pB_ctrl.Refresh();
            }
        }
        /// <summary>
        /// Ends the drag and applies the release point. A release outside the circle still lands on
        /// the rim.
        /// </summary>
        private void pB_ctrl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolMouseDown = false;
            this.limitMousePosition(e.X, e.Y);
            this.pB_ctrl.Refresh();
        }
        /// <summary>
        /// Puts the original color back into cNew so colorNew reports no change, then closes with
        /// Cancel.
        /// </summary>
        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            this.cNew = this.cOld;
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
        /// <summary>
        /// Commits the edit, so colorOld and colorNew both hold the chosen color when the caller
        /// reads them.
        /// </summary>
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            this.cOld = this.cNew;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
        /// <summary>
        /// Image index 0 is the normal look, 1 is hover and 2 is pressed. These six handlers swap
        /// between them for both buttons.
        /// </summary>
        private void btn_cancel_MouseLeave(object sender, System.EventArgs e)
        {
            this.btn_cancel.ImageIndex = 0;
        }
        private void btn_cancel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.btn_cancel.ImageIndex = 1;
        }
        private void btn_cancel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.btn_cancel.ImageIndex = 2;
        }
        private void btn_ok_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.btn_ok.ImageIndex = 2;
        }
        private void btn_ok_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.btn_ok.ImageIndex = 1;
        }
        private void btn_ok_MouseLeave(object sender, System.EventArgs e)
        {
            this.btn_ok.ImageIndex = 0;
        }
        /// <summary>
        /// Parses a typed six-digit hex color into R, G and B and runs the same update as the
        /// channel boxes. Alpha keeps its value.
        /// </summary>
        private void input_x_TextChanged(object sender, System.EventArgs e)
        {
            // During another update this only re-displays the current hex.
            if (this.bolLocked)
            {
                this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
                return;
            }
            string hex = this.input_x.Text;
            // An empty box, or one longer than six characters, is refilled with the current hex.
            // That write re-enters this handler, which parses the restored six digits and
            // reapplies the current color. Lengths 1 to 5 are left as typed until the sixth digit
            // arrives.
            if (hex.Length < 1 || hex.Length > 6)
            {
                this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
                return;
            }
            // Each pair is high digit × 16 plus low digit. "1a2b3c" gives R 26, G 43 and B 60.
            if (hex.Length == 6)
            {
                char rHigh = hex.ToCharArray()[0];
                char rLow = hex.ToCharArray()[1];
                char gHigh = hex.ToCharArray()[2];
                char gLow = hex.ToCharArray()[3];
                char bHigh = hex.ToCharArray()[4];
                char bLow = hex.ToCharArray()[5];
                if (this.toHex(rHigh) != -1 && this.toHex(rLow) != -1 && this.toHex(gHigh) != -1 && this.toHex(gLow) != -1 && this.toHex(bHigh) != -1 && this.toHex(bLow) != -1)
                {
                    this.cR = this.toHex(rHigh) * 16 + this.toHex(rLow);
                    this.cG = this.toHex(gHigh) * 16 + this.toHex(gLow);
                    this.cB = this.toHex(bHigh) * 16 + this.toHex(bLow);
                    // The lock is set only after the fields hold the new values, so the R, G and B
                    // box writes below echo them.
                    this.bolLocked = true;
                    this.input_r.Text = this.cR.ToString();
                    this.input_g.Text = this.cG.ToString();
                    this.input_b.Text = this.cB.ToString();
                    this.ChangeNewColor(System.Drawing.Color.FromArgb(this.cA, this.cR, this.cG, this.cB));
                    this.pB_new.Refresh();
                    this.pB_newA.Refresh();
                    this.updateHSV();
                    this.updateCtrl();
                    this.pB_ctrl.Refresh();
                    this.pB_s.Refresh();
                    this.pB_v.Refresh();
                    this.pointS.Y = (int)(this.cS / 100f * this.pB_s.Height);
                    this.pointV.Y = (int)(this.cV / 100f * this.pB_v.Height);
                    this.pB_sliderS.Location = this.pointS;
                    this.pB_sliderV.Location = this.pointV;
                    this.pB_sliderV.Refresh();
                    this.pB_sliderS.Refresh();
                    this.input_s.Text = this.cS.ToString();
                    this.input_v.Text = this.cV.ToString();
                    this.input_h.Text = this.cH.ToString();
                    this.bolLocked = false;
                    return;
                }
                // Any character that is not a hex digit restores the previous hex.
                this.input_x.Text = this.toHexString(this.cR) + this.toHexString(this.cG) + this.toHexString(this.cB);
            }
        }
        /// <summary>
        /// The S and V thumb drags are tracked by these flags between press and release.
        /// </summary>
        private void pB_sliderS_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderSMouseDown = true;
        }
        private void pB_sliderS_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderSMouseDown = false;
        }
        private void pB_sliderV_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderVMouseDown = true;
        }
        private void pB_sliderV_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderVMouseDown = false;
        }
        /// <summary>
        /// Drags the V thumb. e.Y is relative to the thumb, so subtracting half its 12-pixel height
        /// keeps the thumb centred under the cursor. A thumb at 100 with the cursor at e.Y 10 moves
        /// to 104.
        /// </summary>
        private void pB_sliderV_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolSliderVMouseDown)
            {
                this.pointV.Y = this.pointV.Y + e.Y - this.pB_sliderV.Height / 2;
                if (this.pointV.Y < 0)
                {
                    this.pointV.Y = 0;
                }
                // Clamps to 0–214. The 226-pixel panel fits a 12-pixel thumb placed at 214.
                if (this.pointV.Y > this.coverWidth)
                {
                    this.pointV.Y = this.coverWidth;
                }
                this.pB_sliderV.Location = this.pointV;
                // Unlocks so that the input_v write below runs the full update rather than
                // echoing.
                this.bolLocked = false;
                // 214 maps to 100 percent, so Y 104 gives 48.6, truncated to 48.
                this.cV = (int)(100f * (float)this.pointV.Y / (float)this.coverWidth);
                this.input_v.Text = this.cV.ToString();
            }
        }
        /// <summary>
        /// Same dragging as the V thumb, applied to saturation and input_s.
        /// </summary>
        private void pB_sliderS_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolSliderSMouseDown)
            {
                this.pointS.Y = this.pointS.Y + e.Y - this.pB_sliderS.Height / 2;
                if (this.pointS.Y < 0)
                {
                    this.pointS.Y = 0;
                }
                if (this.pointS.Y > this.coverWidth)
                {
                    this.pointS.Y = this.coverWidth;
                }
                this.pB_sliderS.Location = this.pointS;
                this.bolLocked = false;
                this.cS = (int)(100f * (float)this.pointS.Y / (float)this.coverWidth);
                this.input_s.Text = this.cS.ToString();
            }
        }
        /// <summary>
        /// Draws a left-pointing triangle filled with the opaque new color, apex at the left
        /// middle. The outline uses the same corners shifted one pixel left and closes back on the
        /// first point.
        /// </summary>
        private void pB_sliderS_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cNew.R, this.cNew.G, this.cNew.B));
            System.Drawing.Point point = new System.Drawing.Point(0, this.pB_sliderS.Height / 2);
            System.Drawing.Point point2 = new System.Drawing.Point(this.pB_sliderS.Width, 0);
            System.Drawing.Point point3 = new System.Drawing.Point(this.pB_sliderS.Width, this.pB_sliderS.Height);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                point,
                point2,
                point3
            };
            System.Drawing.Point[] outline = new System.Drawing.Point[4]
            {
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point()
            };
            outline[0].Y = point.Y;
            outline[1].Y = point2.Y;
            outline[2].Y = point3.Y;
            outline[3].Y = point.Y;
            outline[0].X = point.X - 1;
            outline[1].X = point2.X - 1;
            outline[2].X = point3.X - 1;
            outline[3].X = point.X - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPolygon(brush, points);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.DrawPolygon(pen, outline);
        }
        /// <summary>
        /// Right-pointing version of the S thumb, apex at the right middle. Its outline is not
        /// shifted.
        /// </summary>
        private void pB_sliderV_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cNew.R, this.cNew.G, this.cNew.B));
            System.Drawing.Point point = new System.Drawing.Point(0, 0);
            System.Drawing.Point point2 = new System.Drawing.Point(0, this.pB_sliderV.Height);
            System.Drawing.Point point3 = new System.Drawing.Point(this.pB_sliderV.Width, this.pB_sliderV.Height / 2);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                point,
                point2,
                point3
            };
            System.Drawing.Point[] outline = new System.Drawing.Point[4]
            {
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point()
            };
            outline[0].Y = point.Y;
            outline[1].Y = point2.Y;
            outline[2].Y = point3.Y;
            outline[3].Y = point.Y;
            outline[0].X = point.X;
            outline[1].X = point2.X;
            outline[2].X = point3.X;
            outline[3].X = point.X;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPolygon(brush, points);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.DrawPolygon(pen, outline);
        }
        /// <summary>
        /// A click on the S bar puts the thumb at the clicked row without centring or clamping. The
        /// panel's 6-pixel offset already centres a thumb at row Y on that row. S = 100 × Y / 214,
        /// so row 107 gives 50.
        /// </summary>
        private void pB_s_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Console.WriteLine("pB_s_MouseClick:");
            System.Console.WriteLine(e.Y);
            this.pointS.Y = e.Y;
            this.pB_sliderS.Location = this.pointS;
            this.bolLocked = false;
            this.cS = (int)(100f * (float)e.Y / (float)this.coverWidth);
            this.input_s.Text = this.cS.ToString();
        }
        /// <summary>
        /// A click on the thumb's own panel gives e.Y in panel coordinates. Subtracting half the
        /// thumb height centres the thumb on the click before it is clamped to 0–214.
        /// </summary>
        private void panel_sliderSBack_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointS.Y = e.Y - this.pB_sliderS.Height / 2;
            if (this.pointS.Y < 0)
            {
                this.pointS.Y = 0;
            }
            if (this.pointS.Y > this.coverWidth)
            {
                this.pointS.Y = this.coverWidth;
            }
            this.pB_sliderS.Location = this.pointS;
            this.bolLocked = false;
            this.cS = (int)(100f * (float)this.pointS.Y / (float)this.coverWidth);
            this.input_s.Text = this.cS.ToString();
            System.Console.WriteLine("panel_sliderSBack_MouseClick:");
            System.Console.WriteLine(e.Y);
        }
        /// <summary>
        /// V version of the S bar click: row 107 gives V 50.
        /// </summary>
        private void pB_v_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointV.Y = e.Y;
            this.pB_sliderV.Location = this.pointV;
            this.bolLocked = false;
            this.cV = (int)(100f * (float)e.Y / (float)this.coverWidth);
            this.input_v.Text = this.cV.ToString();
        }
        /// <summary>
        /// V version of the S panel click.
        /// </summary>
        private void panel_sliderVBack_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointV.Y = e.Y - this.pB_sliderV.Height / 2;
            if (this.pointV.Y < 0)
            {
                this.pointV.Y = 0;
            }
            if (this.pointV.Y > this.coverWidth)
            {
                this.pointV.Y = this.coverWidth;
            }
            this.pB_sliderV.Location = this.pointV;
            this.bolLocked = false;
            this.cV = (int)(100f * (float)this.pointV.Y / (float)this.coverWidth);
            this.input_v.Text = this.cV.ToString();
        }
        /// <summary>
        /// Column i shows red at 255 × i / 152 with the current green and blue, so the bar previews
        /// each red value for the present color.
        /// </summary>
        private void pB_r_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int i = 0; i < this.rgbaWidth; i++)
            {
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, (int)(255f * (float)i / (float)this.rgbaWidth), this.cG, this.cB));
                e.Graphics.FillRectangle(brush, i, 0, 1, this.pB_r.Height);
            }
        }
        /// <summary>
        /// Green counterpart of the red bar, holding red and blue at their current values.
        /// </summary>
        private void pB_g_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int i = 0; i < this.rgbaWidth; i++)
            {
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cR, (int)(255f * (float)i / (float)this.rgbaWidth), this.cB));
                e.Graphics.FillRectangle(brush, i, 0, 1, this.pB_g.Height);
            }
        }
        /// <summary>
        /// Blue counterpart of the red bar, holding red and green at their current values.
        /// </summary>
        private void pB_b_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int i = 0; i < this.rgbaWidth; i++)
            {
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cR, this.cG, (int)(255f * (float)i / (float)this.rgbaWidth)));
                e.Graphics.FillRectangle(brush, i, 0, 1, this.pB_b.Height);
            }
        }
        /// <summary>
        /// White with alpha rising from 0 to just under 255 across the bar, drawn over the box's
        /// background image.
        /// </summary>
        private void pB_a_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int i = 0; i < this.rgbaWidth; i++)
            {
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb((int)(255f * (float)i / (float)this.rgbaWidth), 255, 255, 255));
                e.Graphics.FillRectangle(brush, i, 0, 1, this.pB_a.Height);
            }
        }
        /// <summary>
        /// Upward-pointing triangle with its apex at the top centre, filled with the new color and
        /// outlined one pixel higher. It takes its size from pB_sliderV, which is also 12 × 12.
        /// </summary>
        private void pB_sliderR_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cNew.R, this.cNew.G, this.cNew.B));
            System.Drawing.Point point = new System.Drawing.Point(0, this.pB_sliderV.Height);
            System.Drawing.Point point2 = new System.Drawing.Point(this.pB_sliderV.Width / 2, 0);
            System.Drawing.Point point3 = new System.Drawing.Point(this.pB_sliderV.Width, this.pB_sliderV.Height);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                point,
                point2,
                point3
            };
            System.Drawing.Point[] outline = new System.Drawing.Point[4]
            {
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point()
            };
            outline[0].X = point.X;
            outline[1].X = point2.X;
            outline[2].X = point3.X;
            outline[3].X = point.X;
            outline[0].Y = point.Y - 1;
            outline[1].Y = point2.Y - 1;
            outline[2].Y = point3.Y - 1;
            outline[3].Y = point.Y - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPolygon(brush, points);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.DrawPolygon(pen, outline);
        }
        /// <summary>
        /// Same triangle as the R thumb.
        /// </summary>
        private void pB_sliderG_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cNew.R, this.cNew.G, this.cNew.B));
            System.Drawing.Point point = new System.Drawing.Point(0, this.pB_sliderV.Height);
            System.Drawing.Point point2 = new System.Drawing.Point(this.pB_sliderV.Width / 2, 0);
            System.Drawing.Point point3 = new System.Drawing.Point(this.pB_sliderV.Width, this.pB_sliderV.Height);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                point,
                point2,
                point3
            };
            System.Drawing.Point[] outline = new System.Drawing.Point[4]
            {
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point()
            };
            outline[0].X = point.X;
            outline[1].X = point2.X;
            outline[2].X = point3.X;
            outline[3].X = point.X;
            outline[0].Y = point.Y - 1;
            outline[1].Y = point2.Y - 1;
            outline[2].Y = point3.Y - 1;
            outline[3].Y = point.Y - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPolygon(brush, points);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.DrawPolygon(pen, outline);
        }
        /// <summary>
        /// Same triangle as the R thumb.
        /// </summary>
        private void pB_sliderB_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, this.cNew.R, this.cNew.G, this.cNew.B));
            System.Drawing.Point point = new System.Drawing.Point(0, this.pB_sliderV.Height);
            System.Drawing.Point point2 = new System.Drawing.Point(this.pB_sliderV.Width / 2, 0);
            System.Drawing.Point point3 = new System.Drawing.Point(this.pB_sliderV.Width, this.pB_sliderV.Height);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                point,
                point2,
                point3
            };
            System.Drawing.Point[] outline = new System.Drawing.Point[4]
            {
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point()
            };
            outline[0].X = point.X;
            outline[1].X = point2.X;
            outline[2].X = point3.X;
            outline[3].X = point.X;
            outline[0].Y = point.Y - 1;
            outline[1].Y = point2.Y - 1;
            outline[2].Y = point3.Y - 1;
            outline[3].Y = point.Y - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPolygon(brush, points);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.DrawPolygon(pen, outline);
        }
        /// <summary>
        /// Same triangle, filled with white at the new color's alpha over the thumb's background
        /// image.
        /// </summary>
        private void pB_sliderA_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(this.cNew.A, 255, 255, 255));
            System.Drawing.Point point = new System.Drawing.Point(0, this.pB_sliderV.Height);
            System.Drawing.Point point2 = new System.Drawing.Point(this.pB_sliderV.Width / 2, 0);
            System.Drawing.Point point3 = new System.Drawing.Point(this.pB_sliderV.Width, this.pB_sliderV.Height);
            System.Drawing.Point[] points = new System.Drawing.Point[]
            {
                point,
                point2,
                point3
            };
            System.Drawing.Point[] outline = new System.Drawing.Point[4]
            {
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point(),
                new System.Drawing.Point()
            };
            outline[0].X = point.X;
            outline[1].X = point2.X;
            outline[2].X = point3.X;
            outline[3].X = point.X;
            outline[0].Y = point.Y - 1;
            outline[1].Y = point2.Y - 1;
            outline[2].Y = point3.Y - 1;
            outline[3].Y = point.Y - 1;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPolygon(brush, points);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 34, 34, 34));
            e.Graphics.DrawPolygon(pen, outline);
        }
        /// <summary>
        /// Click on the R bar. The thumb X is the clicked column and R = (int)(255 × X / 152), so
        /// column 76 gives 127 and the last column, 151, gives 253.
        /// </summary>
        private void pB_r_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Console.WriteLine("pB_r_MouseClick:");
            System.Console.WriteLine(e.X);
            this.pointR.X = e.X;
            this.pB_sliderR.Location = this.pointR;
            // Unlocks so that the input_r write runs the full red update.
            this.bolLocked = false;
            this.cR = (int)(255f * (float)e.X / (float)this.rgbaWidth);
            this.input_r.Text = this.cR.ToString();
        }
        /// <summary>
        /// Click on the R thumb panel. The thumb is centred on the click and clamped to 0–152, and
        /// X 152 gives exactly 255.
        /// </summary>
        private void panel_sliderRBack_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointR.X = e.X - this.pB_sliderR.Width / 2;
            if (this.pointR.X < 0)
            {
                this.pointR.X = 0;
            }
            if (this.pointR.X > this.rgbaWidth)
            {
                this.pointR.X = this.rgbaWidth;
            }
            this.pB_sliderR.Location = this.pointR;
            this.bolLocked = false;
            this.cR = (int)(255f * (float)this.pointR.X / (float)this.rgbaWidth);
            this.input_r.Text = this.cR.ToString();
            System.Console.WriteLine("panel_sliderRBack_MouseClick:");
            System.Console.WriteLine(e.X);
        }
        /// <summary>
        /// Green version of the R bar click.
        /// </summary>
        private void pB_g_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Console.WriteLine("pB_g_MouseClick:");
            System.Console.WriteLine(e.X);
            this.pointG.X = e.X;
            this.pB_sliderG.Location = this.pointG;
            this.bolLocked = false;
            this.cG = (int)(255f * (float)e.X / (float)this.rgbaWidth);
            this.input_g.Text = this.cG.ToString();
        }
        /// <summary>
        /// Green version of the R panel click.
        /// </summary>
        private void panel_sliderGBack_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointG.X = e.X - this.pB_sliderG.Width / 2;
            if (this.pointG.X < 0)
            {
                this.pointG.X = 0;
            }
            if (this.pointG.X > this.rgbaWidth)
            {
                this.pointG.X = this.rgbaWidth;
            }
            this.pB_sliderG.Location = this.pointG;
            this.bolLocked = false;
            this.cG = (int)(255f * (float)this.pointG.X / (float)this.rgbaWidth);
            this.input_g.Text = this.cG.ToString();
            System.Console.WriteLine("panel_sliderGBack_MouseClick:");
            System.Console.WriteLine(e.X);
        }
        /// <summary>
        /// Blue version of the R bar click.
        /// </summary>
        private void pB_b_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Console.WriteLine("pB_b_MouseClick:");
            System.Console.WriteLine(e.X);
            this.pointB.X = e.X;
            this.pB_sliderB.Location = this.pointB;
            this.bolLocked = false;
            this.cB = (int)(255f * (float)e.X / (float)this.rgbaWidth);
            this.input_b.Text = this.cB.ToString();
        }
        /// <summary>
        /// Blue version of the R panel click.
        /// </summary>
        private void panel_sliderBBack_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointB.X = e.X - this.pB_sliderB.Width / 2;
            if (this.pointB.X < 0)
            {
                this.pointB.X = 0;
            }
            if (this.pointB.X > this.rgbaWidth)
            {
                this.pointB.X = this.rgbaWidth;
            }
            this.pB_sliderB.Location = this.pointB;
            this.bolLocked = false;
            this.cB = (int)(255f * (float)this.pointB.X / (float)this.rgbaWidth);
            this.input_b.Text = this.cB.ToString();
            System.Console.WriteLine("panel_sliderBBack_MouseClick:");
            System.Console.WriteLine(e.X);
        }
        /// <summary>
        /// Alpha version of the R bar click. The input_a write updates only alpha.
        /// </summary>
        private void pB_a_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Console.WriteLine("pB_a_MouseClick:");
            System.Console.WriteLine(e.X);
            this.pointA.X = e.X;
            this.pB_sliderA.Location = this.pointA;
            this.bolLocked = false;
            this.cA = (int)(255f * (float)e.X / (float)this.rgbaWidth);
            this.input_a.Text = this.cA.ToString();
        }
        /// <summary>
        /// Alpha version of the R panel click.
        /// </summary>
        private void panel_sliderABack_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pointA.X = e.X - this.pB_sliderA.Width / 2;
            if (this.pointA.X < 0)
            {
                this.pointA.X = 0;
            }
            if (this.pointA.X > this.rgbaWidth)
            {
                this.pointA.X = this.rgbaWidth;
            }
            this.pB_sliderA.Location = this.pointA;
            this.bolLocked = false;
            this.cA = (int)(255f * (float)this.pointA.X / (float)this.rgbaWidth);
            this.input_a.Text = this.cA.ToString();
            System.Console.WriteLine("panel_sliderABack_MouseClick:");
            System.Console.WriteLine(e.X);
        }
        /// <summary>
        /// Preset. It sets all four fields first, then writes the boxes unlocked, so each box's
        /// handler runs the full update with every new channel already in place. Here black gets
        /// alpha 0.
        /// </summary>
        private void pB_black_Click(object sender, System.EventArgs e)
        {
            this.cR = 0;
            this.cG = 0;
            this.cB = 0;
            this.cA = 0;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cB.ToString();
        }
        /// <summary>
        /// Opaque white, following the same flow as the black preset.
        /// </summary>
        private void pB_white_Click(object sender, System.EventArgs e)
        {
            this.cR = 255;
            this.cG = 255;
            this.cB = 255;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cB.ToString();
        }
        /// <summary>
        /// Mid gray 128 at alpha 128.
        /// </summary>
        private void pB_transparent_Click(object sender, System.EventArgs e)
        {
            this.cR = 128;
            this.cG = 128;
            this.cB = 128;
            this.cA = 128;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cA.ToString();
        }
        /// <summary>
        /// Opaque pure red.
        /// </summary>
        private void pB_red_Click(object sender, System.EventArgs e)
        {
            this.cR = 255;
            this.cG = 0;
            this.cB = 0;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cA.ToString();
        }
        /// <summary>
        /// Opaque green at full intensity, (0, 255, 0).
        /// </summary>
        private void pB_green_Click(object sender, System.EventArgs e)
        {
            this.cR = 0;
            this.cG = 255;
            this.cB = 0;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cA.ToString();
        }
        /// <summary>
        /// Opaque pure blue.
        /// </summary>
        private void pB_blue_Click(object sender, System.EventArgs e)
        {
            this.cR = 0;
            this.cG = 0;
            this.cB = 255;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cB.ToString();
        }
        /// <summary>
        /// Opaque cyan, green and blue full.
        /// </summary>
        private void pB_cyan_Click(object sender, System.EventArgs e)
        {
            this.cR = 0;
            this.cG = 255;
            this.cB = 255;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cB.ToString();
        }
        /// <summary>
        /// Opaque magenta, red and blue full.
        /// </summary>
        private void pB_magenta_Click(object sender, System.EventArgs e)
        {
            this.cR = 255;
            this.cG = 0;
            this.cB = 255;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cB.ToString();
        }
        /// <summary>
        /// Opaque yellow, red and green full.
        /// </summary>
        private void pB_yellow_Click(object sender, System.EventArgs e)
        {
            this.cR = 255;
            this.cG = 255;
            this.cB = 0;
            this.cA = 255;
            this.input_r.Text = this.cR.ToString();
            this.input_g.Text = this.cG.ToString();
            this.input_b.Text = this.cB.ToString();
            this.input_a.Text = this.cA.ToString();
        }
        private void pB_sliderR_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderRMouseDown = true;
        }
        private void pB_sliderR_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderRMouseDown = false;
        }
        /// <summary>
        /// Horizontal version of the V thumb drag. X moves by e.X − 6, is clamped to 0–152 and maps
        /// to 0–255, so X 76 gives red 127.
        /// </summary>
        private void pB_sliderR_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolSliderRMouseDown)
            {
                this.pointR.X = this.pointR.X + e.X - this.pB_sliderR.Width / 2;
                if (this.pointR.X < 0)
                {
                    this.pointR.X = 0;
                }
                if (this.pointR.X > this.rgbaWidth)
                {
                    this.pointR.X = this.rgbaWidth;
                }
                this.pB_sliderR.Location = this.pointR;
                this.bolLocked = false;
                this.cR = (int)(255f * (float)this.pointR.X / (float)this.rgbaWidth);
                this.input_r.Text = this.cR.ToString();
            }
        }
        private void pB_sliderG_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderGMouseDown = true;
        }
        private void pB_sliderG_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderGMouseDown = false;
        }
        /// <summary>
        /// Green version of the R thumb drag.
        /// </summary>
        private void pB_sliderG_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolSliderGMouseDown)
            {
                this.pointG.X = this.pointG.X + e.X - this.pB_sliderG.Width / 2;
                if (this.pointG.X < 0)
                {
                    this.pointG.X = 0;
                }
                if (this.pointG.X > this.rgbaWidth)
                {
                    this.pointG.X = this.rgbaWidth;
                }
                this.pB_sliderG.Location = this.pointG;
                this.bolLocked = false;
                this.cG = (int)(255f * (float)this.pointG.X / (float)this.rgbaWidth);
                this.input_g.Text = this.cG.ToString();
            }
        }
        private void pB_sliderB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderBMouseDown = true;
        }
        private void pB_sliderB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderBMouseDown = false;
        }
        /// <summary>
        /// Blue version of the R thumb drag.
        /// </summary>
        private void pB_sliderB_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolSliderBMouseDown)
            {
                this.pointB.X = this.pointB.X + e.X - this.pB_sliderB.Width / 2;
                if (this.pointB.X < 0)
                {
                    this.pointB.X = 0;
                }
                if (this.pointB.X > this.rgbaWidth)
                {
                    this.pointB.X = this.rgbaWidth;
                }
                this.pB_sliderB.Location = this.pointB;
                this.bolLocked = false;
                this.cB = (int)(255f * (float)this.pointB.X / (float)this.rgbaWidth);
                this.input_b.Text = this.cB.ToString();
            }
        }
        private void pB_sliderA_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderAMouseDown = true;
        }
        private void pB_sliderA_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.bolSliderAMouseDown = false;
        }
        /// <summary>
        /// Alpha version of the R thumb drag. The input_a write updates only alpha.
        /// </summary>
        private void pB_sliderA_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.bolSliderAMouseDown)
            {
                this.pointA.X = this.pointA.X + e.X - this.pB_sliderA.Width / 2;
                if (this.pointA.X < 0)
                {
                    this.pointA.X = 0;
                }
                if (this.pointA.X > this.rgbaWidth)
                {
                    this.pointA.X = this.rgbaWidth;
                }
                this.pB_sliderA.Location = this.pointA;
                this.bolLocked = false;
                this.cA = (int)(255f * (float)this.pointA.X / (float)this.rgbaWidth);
                this.input_a.Text = this.cA.ToString();
            }
        }
        /// <summary>
        /// Disposes the component container, which owns imageList1, before the base class disposes
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out the controls. The sizes match the fields: the wheel is 216 × 216 so
        /// its centre is 108, the S and V bars are 214 tall and the channel bars 152 wide. Each
        /// slider panel is 12 pixels longer than its bar and starts 6 before it. Each box's initial
        /// text (255 for the channels and alpha, H 0, S 0, V 100, "ffffff") is assigned before its
        /// TextChanged handler is attached, so construction triggers no updates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerDialog));
            this.panel_color = new DevComponents.DotNetBar.PanelEx();
            this.pB_ctrl = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.input_r = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_h = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_g = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_s = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_b = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_v = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_a = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.input_x = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pB_new = new PictureBox();
            this.pB_old = new PictureBox();
            this.pB_v = new PictureBox();
            this.imageList1 = new ImageList(this.components);
            this.btn_cancel = new Button();
            this.btn_ok = new Button();
            this.pB_s = new PictureBox();
            this.panel_sliderSBack = new Panel();
            this.pB_sliderS = new PictureBox();
            this.panel_sliderVBack = new Panel();
            this.pB_sliderV = new PictureBox();
            this.panel_sliderRBack = new Panel();
            this.pB_sliderR = new PictureBox();
            this.pB_r = new PictureBox();
            this.label13 = new Label();
            this.panel_sliderGBack = new Panel();
            this.pB_sliderG = new PictureBox();
            this.pB_g = new PictureBox();
            this.label14 = new Label();
            this.panel_sliderABack = new Panel();
            this.pB_sliderA = new PictureBox();
            this.pB_a = new PictureBox();
            this.panel_sliderBBack = new Panel();
            this.pB_sliderB = new PictureBox();
            this.label15 = new Label();
            this.pB_b = new PictureBox();
            this.label16 = new Label();
            this.pB_newA = new PictureBox();
            this.pB_oldA = new PictureBox();
            this.pB_red = new PictureBox();
            this.pB_green = new PictureBox();
            this.pB_blue = new PictureBox();
            this.pB_transparent = new PictureBox();
            this.pB_black = new PictureBox();
            this.pB_white = new PictureBox();
            this.pB_yellow = new PictureBox();
            this.pB_cyan = new PictureBox();
            this.pB_magenta = new PictureBox();
            this.panel1 = new Panel();
            this.panel_color.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ctrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_new)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_old)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_v)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_s)).BeginInit();
            this.panel_sliderSBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderS)).BeginInit();
            this.panel_sliderVBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderV)).BeginInit();
            this.panel_sliderRBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_r)).BeginInit();
            this.panel_sliderGBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_g)).BeginInit();
            this.panel_sliderABack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_a)).BeginInit();
            this.panel_sliderBBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_newA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_oldA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_blue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_transparent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_black)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_white)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_yellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_cyan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_magenta)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel_color.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel_color.Controls.Add(this.pB_ctrl);
            this.panel_color.DisabledBackColor = System.Drawing.Color.Empty;
            this.panel_color.Location = new System.Drawing.Point(216, 16);
            this.panel_color.Name = "panel_color";
            this.panel_color.Size = new System.Drawing.Size(214, 214);
            this.panel_color.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_color.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_color.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_color.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_color.Style.BackgroundImage")));
            this.panel_color.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_color.Style.BorderWidth = 0;
            this.panel_color.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_color.Style.GradientAngle = 90;
            this.panel_color.TabIndex = 1;
            this.pB_ctrl.Location = new System.Drawing.Point(-1, -1);
            this.pB_ctrl.Name = "pB_ctrl";
            this.pB_ctrl.Size = new System.Drawing.Size(216, 216);
            this.pB_ctrl.TabIndex = 1;
            this.pB_ctrl.TabStop = false;
            this.pB_ctrl.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_ctrl_Paint);
            this.pB_ctrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_ctrl_MouseDown);
            this.pB_ctrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_ctrl_MouseMove);
            this.pB_ctrl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_ctrl_MouseUp);
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "R:";
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(24, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "G:";
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(24, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "B:";
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Silver;
            this.label4.Location = new System.Drawing.Point(24, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "A:";
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(104, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "H(°):";
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(104, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "S(% ):";
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(104, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "V(% ):";
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Silver;
            this.label8.Location = new System.Drawing.Point(122, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "Ox:";
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(302, 286);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 13;
            this.label9.Text = "New:";
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Silver;
            this.label10.Location = new System.Drawing.Point(302, 254);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "Old:";
            this.input_r.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_r.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_r.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_r.Border.BorderBottomWidth = 1;
            this.input_r.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_r.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_r.Border.BorderLeftWidth = 1;
            this.input_r.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_r.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_r.Border.BorderRightWidth = 1;
            this.input_r.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_r.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_r.Border.BorderTopWidth = 1;
            this.input_r.Border.Class = "TextBoxBorder";
            this.input_r.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_r.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_r.Location = new System.Drawing.Point(44, 22);
            this.input_r.Margin = new System.Windows.Forms.Padding(0);
            this.input_r.Name = "input_r";
            this.input_r.Size = new System.Drawing.Size(46, 21);
            this.input_r.TabIndex = 21;
            this.input_r.Text = "255";
            this.input_r.TextChanged += new System.EventHandler(this.input_r_TextChanged);
            this.input_h.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_h.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_h.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_h.Border.BorderBottomWidth = 1;
            this.input_h.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_h.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_h.Border.BorderLeftWidth = 1;
            this.input_h.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_h.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_h.Border.BorderRightWidth = 1;
            this.input_h.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_h.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_h.Border.BorderTopWidth = 1;
            this.input_h.Border.Class = "TextBoxBorder";
            this.input_h.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_h.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_h.Location = new System.Drawing.Point(148, 22);
            this.input_h.Name = "input_h";
            this.input_h.Size = new System.Drawing.Size(46, 21);
            this.input_h.TabIndex = 22;
            this.input_h.Text = "0";
            this.input_h.TextChanged += new System.EventHandler(this.input_h_TextChanged);
            this.input_g.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_g.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_g.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_g.Border.BorderBottomWidth = 1;
            this.input_g.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_g.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_g.Border.BorderLeftWidth = 1;
            this.input_g.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_g.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_g.Border.BorderRightWidth = 1;
            this.input_g.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_g.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_g.Border.BorderTopWidth = 1;
            this.input_g.Border.Class = "TextBoxBorder";
            this.input_g.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_g.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_g.Location = new System.Drawing.Point(44, 52);
            this.input_g.Name = "input_g";
            this.input_g.Size = new System.Drawing.Size(46, 21);
            this.input_g.TabIndex = 23;
            this.input_g.Text = "255";
            this.input_g.TextChanged += new System.EventHandler(this.input_g_TextChanged);
            this.input_s.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_s.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_s.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_s.Border.BorderBottomWidth = 1;
            this.input_s.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_s.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_s.Border.BorderLeftWidth = 1;
            this.input_s.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_s.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_s.Border.BorderRightWidth = 1;
            this.input_s.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_s.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_s.Border.BorderTopWidth = 1;
            this.input_s.Border.Class = "TextBoxBorder";
            this.input_s.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_s.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_s.Location = new System.Drawing.Point(148, 52);
            this.input_s.Name = "input_s";
            this.input_s.Size = new System.Drawing.Size(46, 21);
            this.input_s.TabIndex = 24;
            this.input_s.Text = "0";
            this.input_s.TextChanged += new System.EventHandler(this.input_s_TextChanged);
            this.input_b.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_b.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_b.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_b.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_b.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_b.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_b.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_b.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_b.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_b.Border.Class = "TextBoxBorder";
            this.input_b.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_b.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_b.Location = new System.Drawing.Point(44, 82);
            this.input_b.Name = "input_b";
            this.input_b.Size = new System.Drawing.Size(46, 21);
            this.input_b.TabIndex = 25;
            this.input_b.Text = "255";
            this.input_b.TextChanged += new System.EventHandler(this.input_b_TextChanged);
            this.input_v.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_v.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_v.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_v.Border.BorderBottomWidth = 1;
            this.input_v.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_v.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_v.Border.BorderLeftWidth = 1;
            this.input_v.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_v.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_v.Border.BorderRightWidth = 1;
            this.input_v.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_v.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_v.Border.BorderTopWidth = 1;
            this.input_v.Border.Class = "TextBoxBorder";
            this.input_v.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_v.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_v.Location = new System.Drawing.Point(148, 82);
            this.input_v.Name = "input_v";
            this.input_v.Size = new System.Drawing.Size(46, 21);
            this.input_v.TabIndex = 26;
            this.input_v.Text = "100";
            this.input_v.TextChanged += new System.EventHandler(this.input_v_TextChanged);
            this.input_a.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_a.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_a.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_a.Border.BorderBottomWidth = 1;
            this.input_a.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_a.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_a.Border.BorderLeftWidth = 1;
            this.input_a.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_a.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_a.Border.BorderRightWidth = 1;
            this.input_a.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_a.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_a.Border.BorderTopWidth = 1;
            this.input_a.Border.Class = "TextBoxBorder";
            this.input_a.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_a.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_a.Location = new System.Drawing.Point(44, 112);
            this.input_a.Name = "input_a";
            this.input_a.Size = new System.Drawing.Size(46, 21);
            this.input_a.TabIndex = 27;
            this.input_a.Text = "255";
            this.input_a.TextChanged += new System.EventHandler(this.input_a_TextChanged);
            this.input_x.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.input_x.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_x.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_x.Border.BorderBottomWidth = 1;
            this.input_x.Border.BorderGradientAngle = 0;
            this.input_x.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_x.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_x.Border.BorderLeftWidth = 1;
            this.input_x.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_x.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.input_x.Border.BorderRightWidth = 1;
            this.input_x.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.input_x.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.input_x.Border.BorderTopWidth = 1;
            this.input_x.Border.Class = "TextBoxBorder";
            this.input_x.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.input_x.ForeColor = System.Drawing.Color.Gainsboro;
            this.input_x.Location = new System.Drawing.Point(148, 112);
            this.input_x.Name = "input_x";
            this.input_x.Size = new System.Drawing.Size(46, 21);
            this.input_x.TabIndex = 28;
            this.input_x.Text = "ffffff";
            this.input_x.TextChanged += new System.EventHandler(this.input_x_TextChanged);
            this.pB_new.Location = new System.Drawing.Point(334, 276);
            this.pB_new.Margin = new System.Windows.Forms.Padding(0);
            this.pB_new.Name = "pB_new";
            this.pB_new.Size = new System.Drawing.Size(60, 25);
            this.pB_new.TabIndex = 31;
            this.pB_new.TabStop = false;
            this.pB_new.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_new_Paint);
            this.pB_old.Location = new System.Drawing.Point(334, 252);
            this.pB_old.Name = "pB_old";
            this.pB_old.Size = new System.Drawing.Size(60, 24);
            this.pB_old.TabIndex = 32;
            this.pB_old.TabStop = false;
            this.pB_old.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_old_Paint);
            this.pB_v.Location = new System.Drawing.Point(464, 16);
            this.pB_v.Name = "pB_v";
            this.pB_v.Size = new System.Drawing.Size(16, 214);
            this.pB_v.TabIndex = 36;
            this.pB_v.TabStop = false;
            this.pB_v.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_v_Paint);
            this.pB_v.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_v_MouseClick);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button_65X22.png");
            this.imageList1.Images.SetKeyName(1, "buttonMouseMove_65X22.png");
            this.imageList1.Images.SetKeyName(2, "buttonMouseDown_65X22.png");
            this.imageList1.Images.SetKeyName(3, "buttonChecked_65X22.png");
            this.btn_cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.btn_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.ForeColor = System.Drawing.Color.Silver;
            this.btn_cancel.ImageIndex = 0;
            this.btn_cancel.ImageList = this.imageList1;
            this.btn_cancel.Location = new System.Drawing.Point(452, 249);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(65, 22);
            this.btn_cancel.TabIndex = 37;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            this.btn_cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_cancel_MouseDown);
            this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
            this.btn_cancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_cancel_MouseMove);
            this.btn_ok.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.btn_ok.FlatAppearance.BorderSize = 0;
            this.btn_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.btn_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ok.ForeColor = System.Drawing.Color.Silver;
            this.btn_ok.ImageIndex = 0;
            this.btn_ok.ImageList = this.imageList1;
            this.btn_ok.Location = new System.Drawing.Point(452, 279);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(65, 22);
            this.btn_ok.TabIndex = 38;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            this.btn_ok.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ok_MouseDown);
            this.btn_ok.MouseLeave += new System.EventHandler(this.btn_ok_MouseLeave);
            this.btn_ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_ok_MouseMove);
            this.pB_s.Location = new System.Drawing.Point(483, 16);
            this.pB_s.Name = "pB_s";
            this.pB_s.Size = new System.Drawing.Size(24, 214);
            this.pB_s.TabIndex = 41;
            this.pB_s.TabStop = false;
            this.pB_s.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_s_Paint);
            this.pB_s.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_s_MouseClick);
            this.panel_sliderSBack.Controls.Add(this.pB_sliderS);
            this.panel_sliderSBack.Location = new System.Drawing.Point(507, 10);
            this.panel_sliderSBack.Name = "panel_sliderSBack";
            this.panel_sliderSBack.Size = new System.Drawing.Size(12, 226);
            this.panel_sliderSBack.TabIndex = 42;
            this.panel_sliderSBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_sliderSBack_MouseClick);
            this.pB_sliderS.Location = new System.Drawing.Point(0, 0);
            this.pB_sliderS.Name = "pB_sliderS";
            this.pB_sliderS.Size = new System.Drawing.Size(12, 12);
            this.pB_sliderS.TabIndex = 0;
            this.pB_sliderS.TabStop = false;
            this.pB_sliderS.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_sliderS_Paint);
            this.pB_sliderS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_sliderS_MouseDown);
            this.pB_sliderS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_sliderS_MouseMove);
            this.pB_sliderS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_sliderS_MouseUp);
            this.panel_sliderVBack.Controls.Add(this.pB_sliderV);
            this.panel_sliderVBack.Location = new System.Drawing.Point(452, 10);
            this.panel_sliderVBack.Name = "panel_sliderVBack";
            this.panel_sliderVBack.Size = new System.Drawing.Size(12, 226);
            this.panel_sliderVBack.TabIndex = 43;
            this.panel_sliderVBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_sliderVBack_MouseClick);
            this.pB_sliderV.Location = new System.Drawing.Point(0, 0);
            this.pB_sliderV.Name = "pB_sliderV";
            this.pB_sliderV.Size = new System.Drawing.Size(12, 12);
            this.pB_sliderV.TabIndex = 0;
            this.pB_sliderV.TabStop = false;
            this.pB_sliderV.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_sliderV_Paint);
            this.pB_sliderV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_sliderV_MouseDown);
            this.pB_sliderV.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_sliderV_MouseMove);
            this.pB_sliderV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_sliderV_MouseUp);
            this.panel_sliderRBack.Controls.Add(this.pB_sliderR);
            this.panel_sliderRBack.Location = new System.Drawing.Point(38, 170);
            this.panel_sliderRBack.Name = "panel_sliderRBack";
            this.panel_sliderRBack.Size = new System.Drawing.Size(164, 12);
            this.panel_sliderRBack.TabIndex = 45;
            this.panel_sliderRBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_sliderRBack_MouseClick);
            this.pB_sliderR.Location = new System.Drawing.Point(0, 0);
            this.pB_sliderR.Name = "pB_sliderR";
            this.pB_sliderR.Size = new System.Drawing.Size(12, 12);
            this.pB_sliderR.TabIndex = 0;
            this.pB_sliderR.TabStop = false;
            this.pB_sliderR.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_sliderR_Paint);
            this.pB_sliderR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_sliderR_MouseDown);
            this.pB_sliderR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_sliderR_MouseMove);
            this.pB_sliderR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_sliderR_MouseUp);
            this.pB_r.Location = new System.Drawing.Point(44, 154);
            this.pB_r.Name = "pB_r";
            this.pB_r.Size = new System.Drawing.Size(152, 16);
            this.pB_r.TabIndex = 44;
            this.pB_r.TabStop = false;
            this.pB_r.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_r_Paint);
            this.pB_r.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_r_MouseClick);
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Silver;
            this.label13.Location = new System.Drawing.Point(24, 154);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 43;
            this.label13.Text = "R";
            this.panel_sliderGBack.Controls.Add(this.pB_sliderG);
            this.panel_sliderGBack.Location = new System.Drawing.Point(38, 210);
            this.panel_sliderGBack.Name = "panel_sliderGBack";
            this.panel_sliderGBack.Size = new System.Drawing.Size(164, 12);
            this.panel_sliderGBack.TabIndex = 48;
            this.panel_sliderGBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_sliderGBack_MouseClick);
            this.pB_sliderG.Location = new System.Drawing.Point(0, 0);
            this.pB_sliderG.Name = "pB_sliderG";
            this.pB_sliderG.Size = new System.Drawing.Size(12, 12);
            this.pB_sliderG.TabIndex = 0;
            this.pB_sliderG.TabStop = false;
            this.pB_sliderG.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_sliderG_Paint);
            this.pB_sliderG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_sliderG_MouseDown);
            this.pB_sliderG.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_sliderG_MouseMove);
            this.pB_sliderG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_sliderG_MouseUp);
            this.pB_g.Location = new System.Drawing.Point(44, 194);
            this.pB_g.Name = "pB_g";
            this.pB_g.Size = new System.Drawing.Size(152, 16);
            this.pB_g.TabIndex = 47;
            this.pB_g.TabStop = false;
            this.pB_g.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_g_Paint);
            this.pB_g.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_g_MouseClick);
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Silver;
            this.label14.Location = new System.Drawing.Point(24, 194);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 46;
            this.label14.Text = "G";
            this.panel_sliderABack.Controls.Add(this.pB_sliderA);
            this.panel_sliderABack.Location = new System.Drawing.Point(38, 290);
            this.panel_sliderABack.Name = "panel_sliderABack";
            this.panel_sliderABack.Size = new System.Drawing.Size(164, 12);
            this.panel_sliderABack.TabIndex = 54;
            this.panel_sliderABack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_sliderABack_MouseClick);
            this.pB_sliderA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pB_sliderA.BackgroundImage")));
            this.pB_sliderA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_sliderA.Location = new System.Drawing.Point(0, 0);
            this.pB_sliderA.Name = "pB_sliderA";
            this.pB_sliderA.Size = new System.Drawing.Size(12, 12);
            this.pB_sliderA.TabIndex = 0;
            this.pB_sliderA.TabStop = false;
            this.pB_sliderA.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_sliderA_Paint);
            this.pB_sliderA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_sliderA_MouseDown);
            this.pB_sliderA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_sliderA_MouseMove);
            this.pB_sliderA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_sliderA_MouseUp);
            this.pB_a.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pB_a.BackgroundImage")));
            this.pB_a.Location = new System.Drawing.Point(44, 274);
            this.pB_a.Name = "pB_a";
            this.pB_a.Size = new System.Drawing.Size(152, 16);
            this.pB_a.TabIndex = 53;
            this.pB_a.TabStop = false;
            this.pB_a.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_a_Paint);
            this.pB_a.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_a_MouseClick);
            this.panel_sliderBBack.Controls.Add(this.pB_sliderB);
            this.panel_sliderBBack.Location = new System.Drawing.Point(38, 250);
            this.panel_sliderBBack.Name = "panel_sliderBBack";
            this.panel_sliderBBack.Size = new System.Drawing.Size(164, 12);
            this.panel_sliderBBack.TabIndex = 51;
            this.panel_sliderBBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_sliderBBack_MouseClick);
            this.pB_sliderB.Location = new System.Drawing.Point(0, 0);
            this.pB_sliderB.Name = "pB_sliderB";
            this.pB_sliderB.Size = new System.Drawing.Size(12, 12);
            this.pB_sliderB.TabIndex = 0;
            this.pB_sliderB.TabStop = false;
            this.pB_sliderB.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_sliderB_Paint);
            this.pB_sliderB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_sliderB_MouseDown);
            this.pB_sliderB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_sliderB_MouseMove);
            this.pB_sliderB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_sliderB_MouseUp);
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Silver;
            this.label15.Location = new System.Drawing.Point(24, 274);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 52;
            this.label15.Text = "A";
            this.pB_b.Location = new System.Drawing.Point(44, 234);
            this.pB_b.Name = "pB_b";
            this.pB_b.Size = new System.Drawing.Size(152, 16);
            this.pB_b.TabIndex = 50;
            this.pB_b.TabStop = false;
            this.pB_b.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_b_Paint);
            this.pB_b.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pB_b_MouseClick);
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Silver;
            this.label16.Location = new System.Drawing.Point(24, 234);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 49;
            this.label16.Text = "B";
            this.pB_newA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pB_newA.BackgroundImage")));
            this.pB_newA.Location = new System.Drawing.Point(394, 276);
            this.pB_newA.Margin = new System.Windows.Forms.Padding(0);
            this.pB_newA.Name = "pB_newA";
            this.pB_newA.Size = new System.Drawing.Size(32, 25);
            this.pB_newA.TabIndex = 55;
            this.pB_newA.TabStop = false;
            this.pB_newA.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_newA_Paint);
            this.pB_oldA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pB_oldA.BackgroundImage")));
            this.pB_oldA.Location = new System.Drawing.Point(394, 252);
            this.pB_oldA.Name = "pB_oldA";
            this.pB_oldA.Size = new System.Drawing.Size(32, 24);
            this.pB_oldA.TabIndex = 56;
            this.pB_oldA.TabStop = false;
            this.pB_oldA.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_oldA_Paint);
            this.pB_red.BackColor = System.Drawing.Color.Red;
            this.pB_red.Location = new System.Drawing.Point(1, 1);
            this.pB_red.Name = "pB_red";
            this.pB_red.Size = new System.Drawing.Size(16, 16);
            this.pB_red.TabIndex = 57;
            this.pB_red.TabStop = false;
            this.pB_red.Click += new System.EventHandler(this.pB_red_Click);
            this.pB_green.BackColor = System.Drawing.Color.Green;
            this.pB_green.Location = new System.Drawing.Point(17, 1);
            this.pB_green.Name = "pB_green";
            this.pB_green.Size = new System.Drawing.Size(16, 16);
            this.pB_green.TabIndex = 58;
            this.pB_green.TabStop = false;
            this.pB_green.Click += new System.EventHandler(this.pB_green_Click);
            this.pB_blue.BackColor = System.Drawing.Color.Blue;
            this.pB_blue.Location = new System.Drawing.Point(33, 1);
            this.pB_blue.Name = "pB_blue";
            this.pB_blue.Size = new System.Drawing.Size(16, 16);
            this.pB_blue.TabIndex = 59;
            this.pB_blue.TabStop = false;
            this.pB_blue.Click += new System.EventHandler(this.pB_blue_Click);
            this.pB_transparent.BackColor = System.Drawing.Color.Blue;
            this.pB_transparent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pB_transparent.BackgroundImage")));
            this.pB_transparent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pB_transparent.Location = new System.Drawing.Point(33, 33);
            this.pB_transparent.Name = "pB_transparent";
            this.pB_transparent.Size = new System.Drawing.Size(16, 16);
            this.pB_transparent.TabIndex = 60;
            this.pB_transparent.TabStop = false;
            this.pB_transparent.Click += new System.EventHandler(this.pB_transparent_Click);
            this.pB_black.BackColor = System.Drawing.Color.Black;
            this.pB_black.Location = new System.Drawing.Point(1, 33);
            this.pB_black.Name = "pB_black";
            this.pB_black.Size = new System.Drawing.Size(16, 16);
            this.pB_black.TabIndex = 61;
            this.pB_black.TabStop = false;
            this.pB_black.Click += new System.EventHandler(this.pB_black_Click);
            this.pB_white.BackColor = System.Drawing.Color.White;
            this.pB_white.Location = new System.Drawing.Point(17, 33);
            this.pB_white.Name = "pB_white";
            this.pB_white.Size = new System.Drawing.Size(16, 16);
            this.pB_white.TabIndex = 62;
            this.pB_white.TabStop = false;
            this.pB_white.Click += new System.EventHandler(this.pB_white_Click);
            this.pB_yellow.BackColor = System.Drawing.Color.Yellow;
            this.pB_yellow.Location = new System.Drawing.Point(33, 17);
            this.pB_yellow.Name = "pB_yellow";
            this.pB_yellow.Size = new System.Drawing.Size(16, 16);
            this.pB_yellow.TabIndex = 63;
            this.pB_yellow.TabStop = false;
            this.pB_yellow.Click += new System.EventHandler(this.pB_yellow_Click);
            this.pB_cyan.BackColor = System.Drawing.Color.Cyan;
            this.pB_cyan.Location = new System.Drawing.Point(1, 17);
            this.pB_cyan.Name = "pB_cyan";
            this.pB_cyan.Size = new System.Drawing.Size(16, 16);
            this.pB_cyan.TabIndex = 64;
            this.pB_cyan.TabStop = false;
            this.pB_cyan.Click += new System.EventHandler(this.pB_cyan_Click);
            this.pB_magenta.BackColor = System.Drawing.Color.Magenta;
            this.pB_magenta.Location = new System.Drawing.Point(17, 17);
            this.pB_magenta.Name = "pB_magenta";
            this.pB_magenta.Size = new System.Drawing.Size(16, 16);
            this.pB_magenta.TabIndex = 65;
            this.pB_magenta.TabStop = false;
            this.pB_magenta.Click += new System.EventHandler(this.pB_magenta_Click);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.panel1.Controls.Add(this.pB_red);
            this.panel1.Controls.Add(this.pB_magenta);
            this.panel1.Controls.Add(this.pB_green);
            this.panel1.Controls.Add(this.pB_cyan);
            this.panel1.Controls.Add(this.pB_blue);
            this.panel1.Controls.Add(this.pB_yellow);
            this.panel1.Controls.Add(this.pB_transparent);
            this.panel1.Controls.Add(this.pB_white);
            this.panel1.Controls.Add(this.pB_black);
            this.panel1.Location = new System.Drawing.Point(246, 252);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(50, 50);
            this.panel1.TabIndex = 46;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.ClientSize = new System.Drawing.Size(550, 328);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pB_oldA);
            this.Controls.Add(this.pB_newA);
            this.Controls.Add(this.panel_sliderABack);
            this.Controls.Add(this.panel_sliderGBack);
            this.Controls.Add(this.pB_a);
            this.Controls.Add(this.pB_g);
            this.Controls.Add(this.panel_sliderBBack);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.panel_sliderRBack);
            this.Controls.Add(this.pB_b);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.pB_r);
            this.Controls.Add(this.panel_sliderVBack);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel_sliderSBack);
            this.Controls.Add(this.pB_s);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.pB_v);
            this.Controls.Add(this.pB_new);
            this.Controls.Add(this.pB_old);
            this.Controls.Add(this.input_x);
            this.Controls.Add(this.input_a);
            this.Controls.Add(this.input_v);
            this.Controls.Add(this.input_b);
            this.Controls.Add(this.input_s);
            this.Controls.Add(this.input_g);
            this.Controls.Add(this.input_h);
            this.Controls.Add(this.input_r);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_color);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ColorPickerDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拾色器";
            this.TopMost = true;
            this.panel_color.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_ctrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_new)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_old)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_v)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_s)).EndInit();
            this.panel_sliderSBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderS)).EndInit();
            this.panel_sliderVBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderV)).EndInit();
            this.panel_sliderRBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_r)).EndInit();
            this.panel_sliderGBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_g)).EndInit();
            this.panel_sliderABack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_a)).EndInit();
            this.panel_sliderBBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_sliderB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_newA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_oldA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_blue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_transparent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_black)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_white)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_yellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_cyan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_magenta)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
