/*
 * Keeps the current value of every facial control as a bindable property: single-axis controls are
 * doubles and two-axis controls are WPF Points, each stored in its own private field. Every setter
 * goes through VMBase.SetProperty, so writing a value equal to the stored one raises nothing,
 * while a real change stores it and raises PropertyChanged named after the property. No property
 * reads or adjusts another, so each control moves on its own. Reset is the one bulk operation: it
 * zeroes all fields without going through the setters, then sends a single notification covering
 * all properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MovieEditor.ResourceExplorer;

namespace MovieEditor
{
    /// <summary>
    /// No property in this class limits or clamps its value. Whatever a binding or caller assigns,
    /// including negative numbers, is stored as given, so any limit must be enforced before the
    /// value reaches the setter.
    /// </summary>
    public class FacePoseUserControlVM : VMBase
    {
        #region eyebrow
        /// <summary>
        /// Double fields have no initializer and start at 0.0, which is the value Reset writes, so
        /// a new instance and a reset one hold identical state.
        /// </summary>
        private double _R_Brow_Up_Dowm;
        /// <summary>
        /// CallerMemberName hands this property's name, spelling included, to SetProperty. A XAML
        /// binding path or a PropertyChanged handler therefore has to use R_Brow_Up_Dowm exactly as
        /// written here.
        /// </summary>
        public double R_Brow_Up_Dowm
        {
            get { return _R_Brow_Up_Dowm; }
            // Equality is double.Equals, reached through EqualityComparer. Writing 0.5 over 0.5
            // raises nothing, and neither does writing -0.0 over 0.0, because the two compare
            // equal. NaN over NaN is also silent, because double.Equals treats NaN as equal to
            // itself.
            set { SetProperty(ref _R_Brow_Up_Dowm, value); }
        }
        private double _R_Brow_Raise_In_Out;
        public double R_Brow_Raise_In_Out
        {
            get { return _R_Brow_Raise_In_Out; }
            set { SetProperty(ref _R_Brow_Raise_In_Out, value); }
        }
        private double _L_Brow_Up_Dowm;
        public double L_Brow_Up_Dowm
        {
            get { return _L_Brow_Up_Dowm; }
            set { SetProperty(ref _L_Brow_Up_Dowm, value); }
        }
        private double _L_Brow_Raise_In_Out;
        public double L_Brow_Raise_In_Out
        {
            get { return _L_Brow_Raise_In_Out; }
            set { SetProperty(ref _L_Brow_Raise_In_Out, value); }
        }
        /// <summary>
        /// RL_Brow_Lateral is stored on its own. No setter derives it from the other brow values,
        /// and it does not write them.
        /// </summary>
        private double _RL_Brow_Lateral;
        public double RL_Brow_Lateral
        {
            get { return _RL_Brow_Lateral; }
            set { SetProperty(ref _RL_Brow_Lateral, value); }
        }
        #endregion
        #region eyes
        /// <summary>
        /// Point fields are initialized to (0, 0), which equals default(Point), so the explicit
        /// initializer and Reset's reassignment give the same starting value.
        /// </summary>
        private Point _L_Eye_Rotate_UDRL = new Point(0, 0);
        private Point _R_Eye_Rotate_UDRL = new Point(0, 0);
        private Point _R_Eye_UDRL = new Point(0, 0);
        private Point _L_Eye_UDRL = new Point(0, 0);
        private Point _C_Eye_UDRL = new Point(0, 0);
        private Point _R_Nose_UDRL = new Point(0, 0);
        private Point _L_Nose_UDRL = new Point(0, 0);
        private Point _C_Mouth_UDRL = new Point(0, 0);
        private Point _R_Mouth_PDDI = new Point(0, 0);
        private Point _L_Mouth_PDID = new Point(0, 0);
        private Point _C_jaw_DRL = new Point(0, 0);
        private Point _C_tongue_UDLR = new Point(0, 0);
        private Point _C_tongue_roll_UDLR = new Point(0, 0);
        private Point _C_tongue_tip_UDLR = new Point(0, 0);

        /// <summary>
        /// Point is a value type, so the getter returns a copy. Changing X or Y on the returned
        /// value cannot reach the field; assigning a member of a property's struct result does not
        /// compile. A caller must build a whole new Point and assign it here to raise a
        /// notification.
        /// </summary>
        public Point L_Eye_Rotate_UDRL
        {
            get { return _L_Eye_Rotate_UDRL; }
            // SetProperty compares Points with Point.Equals, which checks X and Y together.
            // Assigning (3, 4) over (3, 4) is silent, while (3, 5) over (3, 4) stores the new
            // Point and notifies once for the whole property, not once per component.
            set { SetProperty(ref _L_Eye_Rotate_UDRL, value); }
        }

        public Point R_Eye_Rotate_UDRL
        {
            get { return _R_Eye_Rotate_UDRL; }
            set { SetProperty(ref _R_Eye_Rotate_UDRL, value); }
        }

        public Point R_Eye_UDRL
        {
            get { return _R_Eye_UDRL; }
            set { SetProperty(ref _R_Eye_UDRL, value); }
        }

        public Point L_Eye_UDRL
        {
            get { return _L_Eye_UDRL; }
            set { SetProperty(ref _L_Eye_UDRL, value); }
        }

        /// <summary>
        /// C_Eye_UDRL is stored apart from the R_ and L_ eye Points. Setting it leaves both
        /// per-side values unchanged, and neither per-side setter touches it.
        /// </summary>
        public Point C_Eye_UDRL
        {
            get { return _C_Eye_UDRL; }
            set { SetProperty(ref _C_Eye_UDRL, value); }
        }

        public Point R_Nose_UDRL
        {
            get { return _R_Nose_UDRL; }
            set { SetProperty(ref _R_Nose_UDRL, value); }
        }

        public Point L_Nose_UDRL
        {
            get { return _L_Nose_UDRL; }
            set { SetProperty(ref _L_Nose_UDRL, value); }
        }

        public Point C_Mouth_UDRL
        {
            get { return _C_Mouth_UDRL; }
            set { SetProperty(ref _C_Mouth_UDRL, value); }
        }

        /// <summary>
        /// R_Mouth_PDDI and L_Mouth_PDID differ in their suffixes. Each notification carries its
        /// own property's exact name, so a binding must use the spelling that belongs to the side
        /// it targets.
        /// </summary>
        public Point R_Mouth_PDDI
        {
            get { return _R_Mouth_PDDI; }
            set { SetProperty(ref _R_Mouth_PDDI, value); }
        }

        public Point L_Mouth_PDID
        {
            get { return _L_Mouth_PDID; }
            set { SetProperty(ref _L_Mouth_PDID, value); }
        }

        /// <summary>
        /// The jaw and tongue Points here are separate from the double-valued jaw and tongue
        /// controls in the additional region. For example, C_jaw_DRL and C_jaw_fwdBack_OutIn have
        /// separate fields, and changing one raises no notification for the other.
        /// </summary>
        public Point C_jaw_DRL
        {
            get { return _C_jaw_DRL; }
            set { SetProperty(ref _C_jaw_DRL, value); }
        }

        public Point C_tongue_UDLR
        {
            get { return _C_tongue_UDLR; }
            set { SetProperty(ref _C_tongue_UDLR, value); }
        }

        public Point C_tongue_roll_UDLR
        {
            get { return _C_tongue_roll_UDLR; }
            set { SetProperty(ref _C_tongue_roll_UDLR, value); }
        }

        public Point C_tongue_tip_UDLR
        {
            get { return _C_tongue_tip_UDLR; }
            set { SetProperty(ref _C_tongue_tip_UDLR, value); }
        }
        #endregion

        #region additional
        /// <summary>
        /// The additional region holds only double controls. Like the brow values, they start at
        /// 0.0 and are zeroed by Reset.
        /// </summary>
        private double _L_eye_pupil_InOut;
        public double L_eye_pupil_InOut
        {
            get { return _L_eye_pupil_InOut; }
            // A write that changes nothing is filtered out before any event. If a slider pushes
            // 0.25 twice in a row, the second write stores nothing and raises nothing, so handlers
            // see one PropertyChanged per distinct value.
            set { SetProperty(ref _L_eye_pupil_InOut, value); }
        }
        private double _R_eye_pupil_InOut;
        public double R_eye_pupil_InOut
        {
            get { return _R_eye_pupil_InOut; }
            set { SetProperty(ref _R_eye_pupil_InOut, value); }
        }
        private double _R_eye_blink_InOut;
        public double R_eye_blink_InOut
        {
            get { return _R_eye_blink_InOut; }
            set { SetProperty(ref _R_eye_blink_InOut, value); }
        }
        private double _L_eye_blink_InOut;
        public double L_eye_blink_InOut
        {
            get { return _L_eye_blink_InOut; }
            set { SetProperty(ref _L_eye_blink_InOut, value); }
        }
        private double _R_eye_squintInner;
        public double R_eye_squintInner
        {
            get { return _R_eye_squintInner; }
            set { SetProperty(ref _R_eye_squintInner, value); }
        }
        private double _L_eye_squintInner;
        public double L_eye_squintInner
        {
            get { return _L_eye_squintInner; }
            set { SetProperty(ref _L_eye_squintInner, value); }
        }
        private double _R_eye_cheekRaise;
        public double R_eye_cheekRaise
        {
            get { return _R_eye_cheekRaise; }
            set { SetProperty(ref _R_eye_cheekRaise, value); }
        }
        private double _L_eye_cheekRaise;
        public double L_eye_cheekRaise
        {
            get { return _L_eye_cheekRaise; }
            set { SetProperty(ref _L_eye_cheekRaise, value); }
        }

        /// <summary>
        /// Mouth controls come in R_ and L_ pairs with matching suffixes, but each member of a pair
        /// has its own field and setter. Nothing copies a value to the other side, so a symmetric
        /// pose needs both properties written.
        /// </summary>
        private double _R_mouth_sharpCornerPull;
        public double R_mouth_sharpCornerPull
        {
            get { return _R_mouth_sharpCornerPull; }
            set { SetProperty(ref _R_mouth_sharpCornerPull, value); }
        }
        private double _R_mouth_upperLipRaise;
        public double R_mouth_upperLipRaise
        {
            get { return _R_mouth_upperLipRaise; }
            set { SetProperty(ref _R_mouth_upperLipRaise, value); }
        }
        private double _R_mouth_stretch;
        public double R_mouth_stretch
        {
            get { return _R_mouth_stretch; }
            set { SetProperty(ref _R_mouth_stretch, value); }
        }
        private double _R_mouth_lowerLipDepress;
        public double R_mouth_lowerLipDepress
        {
            get { return _R_mouth_lowerLipDepress; }
            set { SetProperty(ref _R_mouth_lowerLipDepress, value); }
        }
        private double _L_mouth_sharpCornerPull;
        public double L_mouth_sharpCornerPull
        {
            get { return _L_mouth_sharpCornerPull; }
            set { SetProperty(ref _L_mouth_sharpCornerPull, value); }
        }
        private double _L_mouth_upperLipRaise;
        public double L_mouth_upperLipRaise
        {
            get { return _L_mouth_upperLipRaise; }
            set { SetProperty(ref _L_mouth_upperLipRaise, value); }
        }
        private double _L_mouth_stretch;
        public double L_mouth_stretch
        {
            get { return _L_mouth_stretch; }
            set { SetProperty(ref _L_mouth_stretch, value); }
        }
        private double _L_mouth_lowerLipDepress;
        public double L_mouth_lowerLipDepress
        {
            get { return _L_mouth_lowerLipDepress; }
            set { SetProperty(ref _L_mouth_lowerLipDepress, value); }
        }
        private double _R_mouth_suckBlow_InOut;
        public double R_mouth_suckBlow_InOut
        {
            get { return _R_mouth_suckBlow_InOut; }
            set { SetProperty(ref _R_mouth_suckBlow_InOut, value); }
        }
        private double _L_mouth_suckBlow_InOut;
        public double L_mouth_suckBlow_InOut
        {
            get { return _L_mouth_suckBlow_InOut; }
            set { SetProperty(ref _L_mouth_suckBlow_InOut, value); }
        }
        /// <summary>
        /// The C_-prefixed doubles have no R_ or L_ counterpart and are set one at a time, like
        /// every other control.
        /// </summary>
        private double _C_upperTeeth_fwdBack_OutIn;
        public double C_upperTeeth_fwdBack_OutIn
        {
            get { return _C_upperTeeth_fwdBack_OutIn; }
            set { SetProperty(ref _C_upperTeeth_fwdBack_OutIn, value); }
        }
        private double _C_lowerTeeth_fwdBack_OutIn;
        public double C_lowerTeeth_fwdBack_OutIn
        {
            get { return _C_lowerTeeth_fwdBack_OutIn; }
            set { SetProperty(ref _C_lowerTeeth_fwdBack_OutIn, value); }
        }
        private double _R_jaw_clench;
        public double R_jaw_clench
        {
            get { return _R_jaw_clench; }
            set { SetProperty(ref _R_jaw_clench, value); }
        }
        private double _L_jaw_clench;
        public double L_jaw_clench
        {
            get { return _L_jaw_clench; }
            set { SetProperty(ref _L_jaw_clench, value); }
        }
        /// <summary>
        /// C_jaw_fwdBack_OutIn sits beside the two jaw clench values but is not combined with them.
        /// Each of the three notifies only under its own name.
        /// </summary>
        private double _C_jaw_fwdBack_OutIn;
        public double C_jaw_fwdBack_OutIn
        {
            get { return _C_jaw_fwdBack_OutIn; }
            set { SetProperty(ref _C_jaw_fwdBack_OutIn, value); }
        }
        private double _R_mouth_lipSticky;
        public double R_mouth_lipSticky
        {
            get { return _R_mouth_lipSticky; }
            set { SetProperty(ref _R_mouth_lipSticky, value); }
        }
        private double _R_mouth_stickyOuterU;
        public double R_mouth_stickyOuterU
        {
            get { return _R_mouth_stickyOuterU; }
            set { SetProperty(ref _R_mouth_stickyOuterU, value); }
        }
        private double _R_mouth_stickyInnerU;
        public double R_mouth_stickyInnerU
        {
            get { return _R_mouth_stickyInnerU; }
            set { SetProperty(ref _R_mouth_stickyInnerU, value); }
        }
        private double _R_mouth_stickyOuterD;
        public double R_mouth_stickyOuterD
        {
            get { return _R_mouth_stickyOuterD; }
            set { SetProperty(ref _R_mouth_stickyOuterD, value); }
        }
        private double _R_mouth_stickyInnerD;
        public double R_mouth_stickyInnerD
        {
            get { return _R_mouth_stickyInnerD; }
            set { SetProperty(ref _R_mouth_stickyInnerD, value); }
        }
        /// <summary>
        /// The sticky controls split into per-side fields and these two C_ fields. Reset clears all
        /// of them, but otherwise each one changes only when its own setter is called with a
        /// different value.
        /// </summary>
        private double _C_mouth_stickyU;
        public double C_mouth_stickyU
        {
            get { return _C_mouth_stickyU; }
            set { SetProperty(ref _C_mouth_stickyU, value); }
        }
        private double _C_mouth_stickyD;
        public double C_mouth_stickyD
        {
            get { return _C_mouth_stickyD; }
            set { SetProperty(ref _C_mouth_stickyD, value); }
        }
        private double _L_mouth_lipSticky;
        public double L_mouth_lipSticky
        {
            get { return _L_mouth_lipSticky; }
            set { SetProperty(ref _L_mouth_lipSticky, value); }
        }
        private double _L_mouth_stickyOuterU;
        public double L_mouth_stickyOuterU
        {
            get { return _L_mouth_stickyOuterU; }
            set { SetProperty(ref _L_mouth_stickyOuterU, value); }
        }
        private double _L_mouth_stickyInnerU;
        public double L_mouth_stickyInnerU
        {
            get { return _L_mouth_stickyInnerU; }
            set { SetProperty(ref _L_mouth_stickyInnerU, value); }
        }
        private double _L_mouth_stickyOuterD;
        public double L_mouth_stickyOuterD
        {
            get { return _L_mouth_stickyOuterD; }
            set { SetProperty(ref _L_mouth_stickyOuterD, value); }
        }
        private double _L_mouth_stickyInnerD;
        public double L_mouth_stickyInnerD
        {
            get { return _L_mouth_stickyInnerD; }
            set { SetProperty(ref _L_mouth_stickyInnerD, value); }
        }
        private double _R_mouth_lipsTogetherU;
        public double R_mouth_lipsTogetherU
        {
            get { return _R_mouth_lipsTogetherU; }
            set { SetProperty(ref _R_mouth_lipsTogetherU, value); }
        }
        private double _L_mouth_lipsTogetherU;
        public double L_mouth_lipsTogetherU
        {
            get { return _L_mouth_lipsTogetherU; }
            set { SetProperty(ref _L_mouth_lipsTogetherU, value); }
        }
        private double _R_mouth_lipsTogetherD;
        public double R_mouth_lipsTogetherD
        {
            get { return _R_mouth_lipsTogetherD; }
            set { SetProperty(ref _R_mouth_lipsTogetherD, value); }
        }
        private double _L_mouth_lipsTogetherD;
        public double L_mouth_lipsTogetherD
        {
            get { return _L_mouth_lipsTogetherD; }
            set { SetProperty(ref _L_mouth_lipsTogetherD, value); }
        }
        private double _R_mouth_pressU;
        public double R_mouth_pressU
        {
            get { return _R_mouth_pressU; }
            set { SetProperty(ref _R_mouth_pressU, value); }
        }
        private double _R_mouth_pressD;
        public double R_mouth_pressD
        {
            get { return _R_mouth_pressD; }
            set { SetProperty(ref _R_mouth_pressD, value); }
        }
        private double _L_mouth_pressU;
        public double L_mouth_pressU
        {
            get { return _L_mouth_pressU; }
            set { SetProperty(ref _L_mouth_pressU, value); }
        }
        private double _L_mouth_pressD;
        public double L_mouth_pressD
        {
            get { return _L_mouth_pressD; }
            set { SetProperty(ref _L_mouth_pressD, value); }
        }
        /// <summary>
        /// C_tongue_InOut, C_tongue_narrowWide_OutIn and C_tongue_press are doubles stored apart
        /// from the three tongue Points above. Changing one of them never alters another.
        /// </summary>
        private double _C_tongue_InOut;
        public double C_tongue_InOut
        {
            get { return _C_tongue_InOut; }
            set { SetProperty(ref _C_tongue_InOut, value); }
        }
        private double _C_tongue_narrowWide_OutIn;
        public double C_tongue_narrowWide_OutIn
        {
            get { return _C_tongue_narrowWide_OutIn; }
            set { SetProperty(ref _C_tongue_narrowWide_OutIn, value); }
        }
        private double _C_tongue_press;
        public double C_tongue_press
        {
            get { return _C_tongue_press; }
            set { SetProperty(ref _C_tongue_press, value); }
        }
        private double _R_mouth_lipsBlow;
        public double R_mouth_lipsBlow
        {
            get { return _R_mouth_lipsBlow; }
            set { SetProperty(ref _R_mouth_lipsBlow, value); }
        }
        private double _L_mouth_lipsBlow;
        public double L_mouth_lipsBlow
        {
            get { return _L_mouth_lipsBlow; }
            set { SetProperty(ref _L_mouth_lipsBlow, value); }
        }
        private double _R_mouth_towardsU;
        public double R_mouth_towardsU
        {
            get { return _R_mouth_towardsU; }
            set { SetProperty(ref _R_mouth_towardsU, value); }
        }
        private double _R_mouth_towardsD;
        public double R_mouth_towardsD
        {
            get { return _R_mouth_towardsD; }
            set { SetProperty(ref _R_mouth_towardsD, value); }
        }
        private double _R_mouth_purseU;
        public double R_mouth_purseU
        {
            get { return _R_mouth_purseU; }
            set { SetProperty(ref _R_mouth_purseU, value); }
        }
        private double _R_mouth_purseD;
        public double R_mouth_purseD
        {
            get { return _R_mouth_purseD; }
            set { SetProperty(ref _R_mouth_purseD, value); }
        }
        private double _R_mouth_funnelU;
        public double R_mouth_funnelU
        {
            get { return _R_mouth_funnelU; }
            set { SetProperty(ref _R_mouth_funnelU, value); }
        }
        private double _R_mouth_funnelD;
        public double R_mouth_funnelD
        {
            get { return _R_mouth_funnelD; }
            set { SetProperty(ref _R_mouth_funnelD, value); }
        }
        private double _L_mouth_towardsU;
        public double L_mouth_towardsU
        {
            get { return _L_mouth_towardsU; }
            set { SetProperty(ref _L_mouth_towardsU, value); }
        }
        private double _L_mouth_towardsD;
        public double L_mouth_towardsD
        {
            get { return _L_mouth_towardsD; }
            set { SetProperty(ref _L_mouth_towardsD, value); }
        }
        private double _L_mouth_purseU;
        public double L_mouth_purseU
        {
            get { return _L_mouth_purseU; }
            set { SetProperty(ref _L_mouth_purseU, value); }
        }
        private double _L_mouth_purseD;
        public double L_mouth_purseD
        {
            get { return _L_mouth_purseD; }
            set { SetProperty(ref _L_mouth_purseD, value); }
        }
        private double _L_mouth_funnelU;
        public double L_mouth_funnelU
        {
            get { return _L_mouth_funnelU; }
            set { SetProperty(ref _L_mouth_funnelU, value); }
        }
        private double _L_mouth_funnelD;
        public double L_mouth_funnelD
        {
            get { return _L_mouth_funnelD; }
            set { SetProperty(ref _L_mouth_funnelD, value); }
        }
        /// <summary>
        /// Each setter raises PropertyChanged on the calling thread before it returns. A handler
        /// that reads other properties sees the new value of this one and the unchanged values of
        /// the rest.
        /// </summary>
        private double _R_mouth_lipBiteU;
        public double R_mouth_lipBiteU
        {
            get { return _R_mouth_lipBiteU; }
            set { SetProperty(ref _R_mouth_lipBiteU, value); }
        }
        private double _R_mouth_lipBiteD;
        public double R_mouth_lipBiteD
        {
            get { return _R_mouth_lipBiteD; }
            set { SetProperty(ref _R_mouth_lipBiteD, value); }
        }
        private double _R_mouth_lipsPressU;
        public double R_mouth_lipsPressU
        {
            get { return _R_mouth_lipsPressU; }
            set { SetProperty(ref _R_mouth_lipsPressU, value); }
        }
        private double _R_mouth_tightenU;
        public double R_mouth_tightenU
        {
            get { return _R_mouth_tightenU; }
            set { SetProperty(ref _R_mouth_tightenU, value); }
        }
        private double _R_mouth_tightenD;
        public double R_mouth_tightenD
        {
            get { return _R_mouth_tightenD; }
            set { SetProperty(ref _R_mouth_tightenD, value); }
        }
        private double _L_mouth_lipBiteU;
        public double L_mouth_lipBiteU
        {
            get { return _L_mouth_lipBiteU; }
            set { SetProperty(ref _L_mouth_lipBiteU, value); }
        }
        private double _L_mouth_lipBiteD;
        public double L_mouth_lipBiteD
        {
            get { return _L_mouth_lipBiteD; }
            set { SetProperty(ref _L_mouth_lipBiteD, value); }
        }
        private double _L_mouth_lipsPressU;
        public double L_mouth_lipsPressU
        {
            get { return _L_mouth_lipsPressU; }
            set { SetProperty(ref _L_mouth_lipsPressU, value); }
        }
        private double _L_mouth_tightenU;
        public double L_mouth_tightenU
        {
            get { return _L_mouth_tightenU; }
            set { SetProperty(ref _L_mouth_tightenU, value); }
        }
        /// <summary>
        /// This is the last control property. Any control added to the class also needs its field
        /// cleared in Reset; otherwise Reset leaves it at its old value while still telling views
        /// to re-read it.
        /// </summary>
        private double _L_mouth_tightenD;
        public double L_mouth_tightenD
        {
            get { return _L_mouth_tightenD; }
            set { SetProperty(ref _L_mouth_tightenD, value); }
        }
        #endregion
        public event EventHandler OnValueChanged;
        /// <summary>
        /// Returns every facial control to zero by writing the backing fields directly, then
        /// raises PropertyChanged once with an empty name, so bound views re-read every property.
        /// OnValueChanged is not raised here.
        /// </summary>
        public void Reset()
        {
            // Writing the fields instead of the properties skips each setter's equality check and
            // event. A reset therefore raises one notification instead of one per changed control,
            // and no listener sees a half-reset pose along the way.
            _R_Brow_Up_Dowm = 0;
            _R_Brow_Raise_In_Out = 0;
            _L_Brow_Up_Dowm = 0;
            _L_Brow_Raise_In_Out = 0;
            _RL_Brow_Lateral = 0;
            // Points are zeroed with new Point(0, 0), the same value the field initializers use.
            // Together with the zeroed doubles, this leaves the object in the same state as a
            // freshly constructed one.
            _L_Eye_Rotate_UDRL = new Point(0, 0);
            _R_Eye_Rotate_UDRL = new Point(0, 0);
            _L_eye_pupil_InOut = 0;
            _R_eye_pupil_InOut = 0;
            _R_eye_blink_InOut = 0;
            _L_eye_blink_InOut = 0;
            _R_Eye_UDRL = new Point(0, 0);
            _L_Eye_UDRL = new Point(0, 0);
            _C_Eye_UDRL = new Point(0, 0);
            _R_Nose_UDRL = new Point(0, 0);
            _L_Nose_UDRL = new Point(0, 0);
            _C_Mouth_UDRL = new Point(0, 0);
            _R_Mouth_PDDI = new Point(0, 0);
            _L_Mouth_PDID = new Point(0, 0);
            _C_jaw_DRL = new Point(0, 0);
            _C_tongue_UDLR = new Point(0, 0);
            _C_tongue_roll_UDLR = new Point(0, 0);
            _C_tongue_tip_UDLR = new Point(0, 0);
            // The order of these assignments does not matter, because no notification fires until
            // the final call. Every backing field declared in the class is assigned somewhere in
            // this block.
            _R_eye_squintInner = 0;
            _L_eye_squintInner = 0;
            _R_eye_cheekRaise = 0;
            _L_eye_cheekRaise = 0;
            _R_mouth_sharpCornerPull = 0;
            _R_mouth_upperLipRaise = 0;
            _R_mouth_stretch = 0;
            _R_mouth_lowerLipDepress = 0;
            _L_mouth_sharpCornerPull = 0;
            _L_mouth_upperLipRaise = 0;
            _L_mouth_stretch = 0;
            _L_mouth_lowerLipDepress = 0;
            _R_mouth_suckBlow_InOut = 0;
            _L_mouth_suckBlow_InOut = 0;
            _C_upperTeeth_fwdBack_OutIn = 0;
            _C_lowerTeeth_fwdBack_OutIn = 0;
            _R_jaw_clench = 0;
            _L_jaw_clench = 0;
            _C_jaw_fwdBack_OutIn = 0;
            _R_mouth_lipSticky = 0;
            _R_mouth_stickyOuterU = 0;
            _R_mouth_stickyInnerU = 0;
            _R_mouth_stickyOuterD = 0;
            _R_mouth_stickyInnerD = 0;
            _C_mouth_stickyU = 0;
            _C_mouth_stickyD = 0;
            _L_mouth_lipSticky = 0;
            _L_mouth_stickyOuterU = 0;
            _L_mouth_stickyInnerU = 0;
            _L_mouth_stickyOuterD = 0;
            _L_mouth_stickyInnerD = 0;
            _R_mouth_lipsTogetherU = 0;
            _L_mouth_lipsTogetherU = 0;
            _R_mouth_lipsTogetherD = 0;
            _L_mouth_lipsTogetherD = 0;
            _R_mouth_pressU = 0;
            _R_mouth_pressD = 0;
            _L_mouth_pressU = 0;
            _L_mouth_pressD = 0;
            _C_tongue_InOut = 0;
            _C_tongue_narrowWide_OutIn = 0;
            _C_tongue_press = 0;
            _R_mouth_lipsBlow = 0;
            _L_mouth_lipsBlow = 0;
            _R_mouth_towardsU = 0;
            _R_mouth_towardsD = 0;
            _R_mouth_purseU = 0;
            _R_mouth_purseD = 0;
            _R_mouth_funnelU = 0;
            _R_mouth_funnelD = 0;
            _L_mouth_towardsU = 0;
            _L_mouth_towardsD = 0;
            _L_mouth_purseU = 0;
            _L_mouth_purseD = 0;
            _L_mouth_funnelU = 0;
            _L_mouth_funnelD = 0;
            _R_mouth_lipBiteU = 0;
            _R_mouth_lipBiteD = 0;
            _R_mouth_lipsPressU = 0;
            _R_mouth_tightenU = 0;
            _R_mouth_tightenD = 0;
            _L_mouth_lipBiteU = 0;
            _L_mouth_lipBiteD = 0;
            _L_mouth_lipsPressU = 0;
            _L_mouth_tightenU = 0;
            _L_mouth_tightenD = 0;
            // Passing string.Empty explicitly overrides CallerMemberName, which would otherwise
            // supply "Reset". OnPropertyChanged does no equality check, so this notification fires
            // even when every control was already zero.
            OnPropertyChanged(string.Empty);
        }
    }
}
