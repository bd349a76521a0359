/*
 * Keeps a 146-slot array of face-pose weights in step with a bound view model of sliders and 2-D
 * pads, in both directions. Whenever the view model raises PropertyChanged, UpdateArrayData
 * rebuilds every slot it writes from the view model. It splits each signed slider or pad axis into
 * a positive-part slot and a negative-part slot, then raises OnArrayChanged. SetArray and Clear go
 * the other way: they fill the array, push it into the view model through UpdateUI, and let one
 * final rebuild settle it. The m_CanUpdate flag, shared by UpdateArrayData and UpdateUI, stops the
 * per-property change events raised during that push from rebuilding the array out of a
 * half-updated view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MovieEditor
{
    /// <summary>
    /// FacePoseUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class FacePoseUserControl : UserControl
    {
        /// <summary>
        /// Raised once at the end of each completed rebuild in UpdateArrayData, with no data in the
        /// arguments; listeners read the new weights through GetArray.
        /// </summary>
        public event EventHandler OnArrayChanged;
        /// <summary>
        /// The weight array, indexed by fixed slot numbers that UpdateArrayData and UpdateUI must
        /// agree on. GetArray and SetArray only accept arrays of exactly this length (146).
        /// </summary>
        private double[] m_AlphaValues = new double[146];
        /// <summary>
        /// Created with the control and used as the DataContext, so the XAML bindings and this code
        /// read and write the same instance.
        /// </summary>
        private FacePoseUserControlVM m_ViewModel = new FacePoseUserControlVM();
        /// <summary>
        /// False while UpdateUI is writing the view model or UpdateArrayData is rebuilding. Any
        /// UpdateArrayData call made in that window returns at once without touching the array or
        /// raising the event.
        /// </summary>
        private bool m_CanUpdate = true;
        public FacePoseUserControl()
        {
            InitializeComponent();

            // The DataContext must be set before the bindings can reach the view model. The
            // PropertyChanged subscription below is what turns every slider or pad move into an
            // array rebuild.
            this.DataContext = m_ViewModel;
            m_ViewModel.PropertyChanged += OnValueChanged;

        }

        private void OnValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property name in e is ignored: any change rebuilds the whole array, not just the
            // slots tied to that property.
            UpdateArrayData();
        }

        /// <summary>
        /// Copies the weights into the caller's array as floats, clamped to [0, 1]. Only elements
        /// are written; the reference itself is never replaced. On a length mismatch it returns
        /// false and leaves the array untouched. A null array throws at the Length check.
        /// </summary>
        public bool GetArray(ref float[] OutAlphaValues)
        {
            if (OutAlphaValues.Length != m_AlphaValues.Length)
            {
                return false;
            }
            for (int Index = 0; Index < m_AlphaValues.Length; Index++)
            {
                float Value = (float)m_AlphaValues[Index];
                // The nested conditional clamps each value. For example, 1.3 becomes 1.0, -0.2
                // becomes 0.0 and 0.6 stays 0.6. NaN fails the > 0 test and becomes 0.0.
                OutAlphaValues[Index] = Value > 0.0f ? Value > 1.0f ? 1.0f : Value : 0.0f;
            }
            return true;
        }

        /// <summary>
        /// Loads weights from outside, clamped to [0, 1], then reflects them in the controls.
        /// Returns false on a length mismatch with nothing changed. Values in slots that UpdateUI
        /// does not push, 78–81 and 142–145, do not survive: the final rebuild recomputes them from
        /// the view model.
        /// </summary>
        public bool SetArray(float[] InAlphaValues)
        {
            if (InAlphaValues.Length != m_AlphaValues.Length)
            {
                return false;
            }
            for (int Index = 0; Index < m_AlphaValues.Length; Index++)
            {
                double Value = InAlphaValues[Index];
                // Clamping happens on the way in. If both halves of a pair are nonzero they are
                // netted by UpdateUI. For example, 0.3 in slot 139 and 0.1 in slot 5 give a slider
                // of 0.2, which the rebuild turns back into 0.2 and 0.
                m_AlphaValues[Index] = Value > 0.0 ? Value > 1.0 ? 1.0 : Value : 0.0;
            }
            // UpdateUI then rebuilds the array from the controls, so listeners get
            // OnArrayChanged.
            UpdateUI();
            return true;
        }

        /// <summary>
        /// Rewrites the array from the current view model and then notifies listeners. Values are
        /// not clamped here; only GetArray and SetArray clamp. It is skipped entirely while
        /// m_CanUpdate is false.
        /// </summary>
        private void UpdateArrayData()
        {
            if (!m_CanUpdate)
                return;

            // Cleared before writing so that any PropertyChanged raised while this method runs
            // cannot start a nested rebuild.
            m_CanUpdate = false;

            // ---面孔偏移部分---
            m_AlphaValues[139] = m_ViewModel.R_Brow_Up_Dowm > 0 ? (m_ViewModel.R_Brow_Up_Dowm - 0) : 0;
            // Each signed slider feeds two non-negative slots: the positive part and the magnitude
            // of the negative part, with the other slot set to 0. For example, R_Brow_Up_Dowm =
            // -0.4 gives slot 139 = 0 and slot 5 = 0.4. A value of 0 zeroes both.
            m_AlphaValues[5] = m_ViewModel.R_Brow_Up_Dowm < 0 ? (m_ViewModel.R_Brow_Up_Dowm - 0) * (-1) : 0;
            m_AlphaValues[22] = m_ViewModel.R_eye_blink_InOut < 0 ? (m_ViewModel.R_eye_blink_InOut) * (-1) : 0;
            m_AlphaValues[23] = m_ViewModel.R_eye_blink_InOut > 0 ? (m_ViewModel.R_eye_blink_InOut) : 0;
            m_AlphaValues[1] = m_ViewModel.R_Brow_Raise_In_Out > 0 ? m_ViewModel.R_Brow_Raise_In_Out : 0;
            m_AlphaValues[3] = m_ViewModel.R_Brow_Raise_In_Out < 0 ? (m_ViewModel.R_Brow_Raise_In_Out) * (-1) : 0;
            m_AlphaValues[27] = m_ViewModel.R_eye_pupil_InOut > 0 ? m_ViewModel.R_eye_pupil_InOut : 0;
            m_AlphaValues[26] = m_ViewModel.R_eye_pupil_InOut < 0 ? (m_ViewModel.R_eye_pupil_InOut) * (-1) : 0;
            m_AlphaValues[65] = m_ViewModel.R_mouth_suckBlow_InOut > 0 ? m_ViewModel.R_mouth_suckBlow_InOut : 0;
            m_AlphaValues[64] = m_ViewModel.R_mouth_suckBlow_InOut < 0 ? (m_ViewModel.R_mouth_suckBlow_InOut) * (-1) : 0;
            m_AlphaValues[138] = m_ViewModel.L_Brow_Up_Dowm > 0 ? (m_ViewModel.L_Brow_Up_Dowm - 0) : 0;
            m_AlphaValues[4] = m_ViewModel.L_Brow_Up_Dowm < 0 ? (m_ViewModel.L_Brow_Up_Dowm - 0) * (-1) : 0;
            m_AlphaValues[20] = m_ViewModel.L_eye_blink_InOut < 0 ? (m_ViewModel.L_eye_blink_InOut) * (-1) : 0;
            m_AlphaValues[21] = m_ViewModel.L_eye_blink_InOut > 0 ? (m_ViewModel.L_eye_blink_InOut) : 0;
            m_AlphaValues[2] = m_ViewModel.L_Brow_Raise_In_Out > 0 ? m_ViewModel.L_Brow_Raise_In_Out : 0;
            m_AlphaValues[0] = m_ViewModel.L_Brow_Raise_In_Out < 0 ? (m_ViewModel.L_Brow_Raise_In_Out) * (-1) : 0;
            m_AlphaValues[24] = m_ViewModel.L_eye_pupil_InOut > 0 ? m_ViewModel.L_eye_pupil_InOut : 0;
            m_AlphaValues[25] = m_ViewModel.L_eye_pupil_InOut < 0 ? (m_ViewModel.L_eye_pupil_InOut) * (-1) : 0;
            m_AlphaValues[62] = m_ViewModel.L_mouth_suckBlow_InOut > 0 ? m_ViewModel.L_mouth_suckBlow_InOut : 0;
            m_AlphaValues[63] = m_ViewModel.L_mouth_suckBlow_InOut < 0 ? (m_ViewModel.L_mouth_suckBlow_InOut) * (-1) : 0;
            m_AlphaValues[7] = m_ViewModel.RL_Brow_Lateral > 0 ? m_ViewModel.RL_Brow_Lateral : 0;
            m_AlphaValues[6] = m_ViewModel.RL_Brow_Lateral < 0 ? (m_ViewModel.RL_Brow_Lateral) * (-1) : 0;
            m_AlphaValues[134] = m_ViewModel.C_upperTeeth_fwdBack_OutIn > 0 ? (m_ViewModel.C_upperTeeth_fwdBack_OutIn) : 0;
            m_AlphaValues[135] = m_ViewModel.C_upperTeeth_fwdBack_OutIn < 0 ? (m_ViewModel.C_upperTeeth_fwdBack_OutIn) * (-1) : 0;
            m_AlphaValues[136] = m_ViewModel.C_lowerTeeth_fwdBack_OutIn > 0 ? (m_ViewModel.C_lowerTeeth_fwdBack_OutIn) : 0;
            m_AlphaValues[137] = m_ViewModel.C_lowerTeeth_fwdBack_OutIn < 0 ? (m_ViewModel.C_lowerTeeth_fwdBack_OutIn) * (-1) : 0;
            m_AlphaValues[132] = m_ViewModel.C_jaw_fwdBack_OutIn > 0 ? (m_ViewModel.C_jaw_fwdBack_OutIn-0) : 0;
            m_AlphaValues[133] = m_ViewModel.C_jaw_fwdBack_OutIn < 0 ? (m_ViewModel.C_jaw_fwdBack_OutIn-0) * (-1) : 0;
            m_AlphaValues[114] = m_ViewModel.C_tongue_InOut > 0 ? (m_ViewModel.C_tongue_InOut) : 0;
            m_AlphaValues[115] = m_ViewModel.C_tongue_InOut < 0 ? (m_ViewModel.C_tongue_InOut) * (-1) : 0;
            m_AlphaValues[116] = m_ViewModel.C_tongue_narrowWide_OutIn > 0 ? m_ViewModel.C_tongue_narrowWide_OutIn : 0;
            m_AlphaValues[117] = m_ViewModel.C_tongue_narrowWide_OutIn < 0 ? (m_ViewModel.C_tongue_narrowWide_OutIn) * (-1) : 0;
            // One-sided sliders map straight to a single slot with no sign split.
            m_AlphaValues[17] = m_ViewModel.R_eye_squintInner;
            m_AlphaValues[16] = m_ViewModel.L_eye_squintInner;
            m_AlphaValues[19] = m_ViewModel.R_eye_cheekRaise;
            m_AlphaValues[18] = m_ViewModel.L_eye_cheekRaise;
            m_AlphaValues[51] = m_ViewModel.R_mouth_sharpCornerPull;
            m_AlphaValues[49] = m_ViewModel.R_mouth_upperLipRaise;
            m_AlphaValues[59] = m_ViewModel.R_mouth_stretch;
            m_AlphaValues[61] = m_ViewModel.R_mouth_lowerLipDepress;
            m_AlphaValues[50] = m_ViewModel.L_mouth_sharpCornerPull;
            m_AlphaValues[48] = m_ViewModel.L_mouth_upperLipRaise;
            m_AlphaValues[58] = m_ViewModel.L_mouth_stretch;
            m_AlphaValues[60] = m_ViewModel.L_mouth_lowerLipDepress;
            m_AlphaValues[109] = m_ViewModel.R_mouth_lipSticky;
            m_AlphaValues[98] = m_ViewModel.R_mouth_stickyOuterU;
            m_AlphaValues[99] = m_ViewModel.R_mouth_stickyInnerU;
            m_AlphaValues[103] = m_ViewModel.R_mouth_stickyOuterD;
            m_AlphaValues[104] = m_ViewModel.R_mouth_stickyInnerD;
            m_AlphaValues[100] = m_ViewModel.C_mouth_stickyU;
            m_AlphaValues[105] = m_ViewModel.C_mouth_stickyD;
            m_AlphaValues[108] = m_ViewModel.L_mouth_lipSticky;
            m_AlphaValues[102] = m_ViewModel.L_mouth_stickyOuterU;
            m_AlphaValues[101] = m_ViewModel.L_mouth_stickyInnerU;
            m_AlphaValues[107] = m_ViewModel.L_mouth_stickyOuterD;
            m_AlphaValues[106] = m_ViewModel.L_mouth_stickyInnerD;
            m_AlphaValues[131] = m_ViewModel.R_jaw_clench;
            m_AlphaValues[130] = m_ViewModel.L_jaw_clench;
            m_AlphaValues[83] = m_ViewModel.R_mouth_pressU;
            m_AlphaValues[85] = m_ViewModel.R_mouth_pressD;
            m_AlphaValues[82] = m_ViewModel.L_mouth_pressU;
            m_AlphaValues[84] = m_ViewModel.L_mouth_pressD;
            m_AlphaValues[122] = m_ViewModel.C_tongue_press;
            m_AlphaValues[87] = m_ViewModel.R_mouth_lipsBlow;
            m_AlphaValues[86] = m_ViewModel.L_mouth_lipsBlow;
            m_AlphaValues[71] = m_ViewModel.R_mouth_towardsU;
            m_AlphaValues[73] = m_ViewModel.R_mouth_towardsD;
            m_AlphaValues[67] = m_ViewModel.R_mouth_purseU;
            m_AlphaValues[69] = m_ViewModel.R_mouth_purseD;
            m_AlphaValues[75] = m_ViewModel.R_mouth_funnelU;
            m_AlphaValues[77] = m_ViewModel.R_mouth_funnelD;
            m_AlphaValues[70] = m_ViewModel.L_mouth_towardsU;
            m_AlphaValues[72] = m_ViewModel.L_mouth_towardsD;
            m_AlphaValues[66] = m_ViewModel.L_mouth_purseU;
            m_AlphaValues[68] = m_ViewModel.L_mouth_purseD;
            m_AlphaValues[74] = m_ViewModel.L_mouth_funnelU;
            m_AlphaValues[76] = m_ViewModel.L_mouth_funnelD;
            m_AlphaValues[95] = m_ViewModel.R_mouth_lipBiteU;
            m_AlphaValues[97] = m_ViewModel.R_mouth_lipBiteD;
            m_AlphaValues[93] = m_ViewModel.R_mouth_lipsPressU;
            m_AlphaValues[89] = m_ViewModel.R_mouth_tightenU;
            m_AlphaValues[91] = m_ViewModel.R_mouth_tightenD;
            m_AlphaValues[94] = m_ViewModel.L_mouth_lipBiteU;
            m_AlphaValues[96] = m_ViewModel.L_mouth_lipBiteD;
            m_AlphaValues[92] = m_ViewModel.L_mouth_lipsPressU;
            m_AlphaValues[88] = m_ViewModel.L_mouth_tightenU;
            m_AlphaValues[90] = m_ViewModel.L_mouth_tightenD;
            // Each 2-D pad is split per axis the same way: a negative Y goes to the first slot, a
            // positive Y to the second, and likewise for X. For example, R_Eye_Rotate_UDRL = (0.5,
            // -0.3) gives slots 32 = 0.3, 33 = 0, 34 = 0 and 35 = 0.5.
            m_AlphaValues[32] = m_ViewModel.R_Eye_Rotate_UDRL.Y < 0 ? (m_ViewModel.R_Eye_Rotate_UDRL.Y - 0) * (-1) : 0;
            m_AlphaValues[33] = m_ViewModel.R_Eye_Rotate_UDRL.Y > 0 ? (m_ViewModel.R_Eye_Rotate_UDRL.Y - 0) : 0;
            m_AlphaValues[34] = m_ViewModel.R_Eye_Rotate_UDRL.X < 0 ? (m_ViewModel.R_Eye_Rotate_UDRL.X - 0) * (-1) : 0;
            m_AlphaValues[35] = m_ViewModel.R_Eye_Rotate_UDRL.X > 0 ? (m_ViewModel.R_Eye_Rotate_UDRL.X - 0) : 0;
            m_AlphaValues[28] = m_ViewModel.L_Eye_Rotate_UDRL.Y < 0 ? (m_ViewModel.L_Eye_Rotate_UDRL.Y - 0) * (-1) : 0;
            m_AlphaValues[29] = m_ViewModel.L_Eye_Rotate_UDRL.Y > 0 ? (m_ViewModel.L_Eye_Rotate_UDRL.Y - 0) : 0;
            m_AlphaValues[30] = m_ViewModel.L_Eye_Rotate_UDRL.X < 0 ? (m_ViewModel.L_Eye_Rotate_UDRL.X - 0) * (-1) : 0;
            m_AlphaValues[31] = m_ViewModel.L_Eye_Rotate_UDRL.X > 0 ? (m_ViewModel.L_Eye_Rotate_UDRL.X - 0) : 0;
            m_AlphaValues[12] = m_ViewModel.R_Eye_UDRL.Y < 0 ? (m_ViewModel.R_Eye_UDRL.Y) * (-1) : 0;
            m_AlphaValues[13] = m_ViewModel.R_Eye_UDRL.Y > 0 ? m_ViewModel.R_Eye_UDRL.Y : 0;
            m_AlphaValues[14] = m_ViewModel.R_Eye_UDRL.X < 0 ? (m_ViewModel.R_Eye_UDRL.X) * (-1) : 0;
            m_AlphaValues[15] = m_ViewModel.R_Eye_UDRL.X > 0 ? m_ViewModel.R_Eye_UDRL.X : 0;
            m_AlphaValues[8] = m_ViewModel.L_Eye_UDRL.Y < 0 ? (m_ViewModel.L_Eye_UDRL.Y) * (-1) : 0;
            m_AlphaValues[9] = m_ViewModel.L_Eye_UDRL.Y > 0 ? m_ViewModel.L_Eye_UDRL.Y : 0;
            m_AlphaValues[10] = m_ViewModel.L_Eye_UDRL.X < 0 ? (m_ViewModel.L_Eye_UDRL.X) * (-1) : 0;
            m_AlphaValues[11] = m_ViewModel.L_Eye_UDRL.X > 0 ? m_ViewModel.L_Eye_UDRL.X : 0;
            m_AlphaValues[40] = m_ViewModel.R_Nose_UDRL.Y < 0 ? (m_ViewModel.R_Nose_UDRL.Y - 0) * (-1) : 0;
            m_AlphaValues[41] = m_ViewModel.R_Nose_UDRL.Y > 0 ? (m_ViewModel.R_Nose_UDRL.Y - 0) : 0;
            m_AlphaValues[42] = m_ViewModel.R_Nose_UDRL.X < 0 ? (m_ViewModel.R_Nose_UDRL.X - 0) * (-1) : 0;
            m_AlphaValues[43] = m_ViewModel.R_Nose_UDRL.X > 0 ? (m_ViewModel.R_Nose_UDRL.X - 0) : 0;
            m_AlphaValues[36] = m_ViewModel.L_Nose_UDRL.Y < 0 ? (m_ViewModel.L_Nose_UDRL.Y) * (-1) : 0;
            m_AlphaValues[37] = m_ViewModel.L_Nose_UDRL.Y > 0 ? m_ViewModel.L_Nose_UDRL.Y : 0;
            m_AlphaValues[38] = m_ViewModel.L_Nose_UDRL.X < 0 ? (m_ViewModel.L_Nose_UDRL.X) * (-1) : 0;
            m_AlphaValues[39] = m_ViewModel.L_Nose_UDRL.X > 0 ? m_ViewModel.L_Nose_UDRL.X : 0;
            m_AlphaValues[44] = m_ViewModel.C_Mouth_UDRL.Y < 0 ? (m_ViewModel.C_Mouth_UDRL.Y) * (-1) : 0;
            m_AlphaValues[45] = m_ViewModel.C_Mouth_UDRL.Y > 0 ? m_ViewModel.C_Mouth_UDRL.Y : 0;
            m_AlphaValues[46] = m_ViewModel.C_Mouth_UDRL.X < 0 ? (m_ViewModel.C_Mouth_UDRL.X) * (-1) : 0;
            m_AlphaValues[47] = m_ViewModel.C_Mouth_UDRL.X > 0 ? m_ViewModel.C_Mouth_UDRL.X : 0;
            m_AlphaValues[53] = m_ViewModel.R_Mouth_PDDI.Y < 0 ? (m_ViewModel.R_Mouth_PDDI.Y - 0) * (-1) : 0;
            m_AlphaValues[57] = m_ViewModel.R_Mouth_PDDI.Y > 0 ? (m_ViewModel.R_Mouth_PDDI.Y - 0) : 0;
            m_AlphaValues[55] = m_ViewModel.R_Mouth_PDDI.X < 0 ? (m_ViewModel.R_Mouth_PDDI.X - 0) * (-1) : 0;
            // For this pad a positive X lands in slot 141. For the left pad below, a negative X
            // goes to 140 and a positive X to 54, the reverse order of the right pad's 55/141.
            m_AlphaValues[141] = m_ViewModel.R_Mouth_PDDI.X > 0 ? (m_ViewModel.R_Mouth_PDDI.X - 0) : 0;
            m_AlphaValues[52] = m_ViewModel.L_Mouth_PDID.Y < 0 ? (m_ViewModel.L_Mouth_PDID.Y) * (-1) : 0;
            m_AlphaValues[56] = m_ViewModel.L_Mouth_PDID.Y > 0 ? m_ViewModel.L_Mouth_PDID.Y : 0;
            m_AlphaValues[140] = m_ViewModel.L_Mouth_PDID.X < 0 ? (m_ViewModel.L_Mouth_PDID.X) * (-1) : 0;
            m_AlphaValues[54] = m_ViewModel.L_Mouth_PDID.X > 0 ? m_ViewModel.L_Mouth_PDID.X : 0;
            // Slot 127 takes the magnitude of the jaw pad's Y whatever its sign, so -0.8 and 0.8
            // both give 0.8. The four lips-together slots at the end multiply by this slot, so it
            // has to be written before them.
            m_AlphaValues[127] = m_ViewModel.C_jaw_DRL.Y < 0 ? (m_ViewModel.C_jaw_DRL.Y - 0) * (-1) : (m_ViewModel.C_jaw_DRL.Y - 0);
            m_AlphaValues[128] = m_ViewModel.C_jaw_DRL.X < 0 ? (m_ViewModel.C_jaw_DRL.X) * (-1) : 0;
            m_AlphaValues[129] = m_ViewModel.C_jaw_DRL.X > 0 ? m_ViewModel.C_jaw_DRL.X : 0;
            m_AlphaValues[110] = m_ViewModel.C_tongue_UDLR.Y < 0 ? (m_ViewModel.C_tongue_UDLR.Y) * (-1) : 0;
            m_AlphaValues[111] = m_ViewModel.C_tongue_UDLR.Y > 0 ? m_ViewModel.C_tongue_UDLR.Y : 0;
            m_AlphaValues[112] = m_ViewModel.C_tongue_UDLR.X < 0 ? (m_ViewModel.C_tongue_UDLR.X) * (-1) : 0;
            m_AlphaValues[113] = m_ViewModel.C_tongue_UDLR.X > 0 ? (m_ViewModel.C_tongue_UDLR.X) : 0;
            m_AlphaValues[118] = m_ViewModel.C_tongue_roll_UDLR.Y < 0 ? (m_ViewModel.C_tongue_roll_UDLR.Y) * (-1) : 0;
            m_AlphaValues[119] = m_ViewModel.C_tongue_roll_UDLR.Y > 0 ? (m_ViewModel.C_tongue_roll_UDLR.Y) : 0;
            m_AlphaValues[120] = m_ViewModel.C_tongue_roll_UDLR.X < 0 ? (m_ViewModel.C_tongue_roll_UDLR.X) * (-1) : 0;
            m_AlphaValues[121] = m_ViewModel.C_tongue_roll_UDLR.X > 0 ? (m_ViewModel.C_tongue_roll_UDLR.X) : 0;
            m_AlphaValues[123] = m_ViewModel.C_tongue_tip_UDLR.Y < 0 ? (m_ViewModel.C_tongue_tip_UDLR.Y) * (-1) : 0;
            m_AlphaValues[124] = m_ViewModel.C_tongue_tip_UDLR.Y > 0 ? (m_ViewModel.C_tongue_tip_UDLR.Y) : 0;
            m_AlphaValues[125] = m_ViewModel.C_tongue_tip_UDLR.X < 0 ? (m_ViewModel.C_tongue_tip_UDLR.X) * (-1) : 0;
            m_AlphaValues[126] = m_ViewModel.C_tongue_tip_UDLR.X > 0 ? (m_ViewModel.C_tongue_tip_UDLR.X) : 0;
            m_AlphaValues[142] = m_ViewModel.C_Eye_UDRL.Y < 0 ? (m_ViewModel.C_Eye_UDRL.Y) * (-1) : 0;
            m_AlphaValues[143] = m_ViewModel.C_Eye_UDRL.Y > 0 ? (m_ViewModel.C_Eye_UDRL.Y) : 0;
            m_AlphaValues[144] = m_ViewModel.C_Eye_UDRL.X < 0 ? (m_ViewModel.C_Eye_UDRL.X) * (-1) : 0;
            m_AlphaValues[145] = m_ViewModel.C_Eye_UDRL.X > 0 ? (m_ViewModel.C_Eye_UDRL.X) : 0;
            // ---嘴巴部分---
            m_AlphaValues[79] = m_ViewModel.R_mouth_lipsTogetherU * m_AlphaValues[127];
            // Each lips-together slot is its slider scaled by the jaw value in slot 127. For
            // example, a slider of 0.5 with jaw Y = -0.8 gives 0.5 × 0.8 = 0.4, and a centred jaw
            // gives 0 whatever the slider says.
            m_AlphaValues[78] = m_ViewModel.L_mouth_lipsTogetherU * m_AlphaValues[127];
            m_AlphaValues[81] = m_ViewModel.R_mouth_lipsTogetherD * m_AlphaValues[127];
            m_AlphaValues[80] = m_ViewModel.L_mouth_lipsTogetherD * m_AlphaValues[127];
            
            // Re-enabled before the event is raised, so a handler that calls SetArray or edits the
            // view model gets a normal rebuild.
            m_CanUpdate = true;

            // With no subscribers the event is null and nothing is raised.
            if(OnArrayChanged!=null)
                OnArrayChanged(this, new EventArgs());
        }

        /// <summary>
        /// Pushes the weights back into the view model. Each split pair is recombined as positive
        /// slot minus negative slot, and pad points are built as (X pair, Y pair) in the same order
        /// UpdateArrayData reads them. The lips-together sliders and the C_Eye_UDRL pad are not
        /// written here and keep their current values.
        /// </summary>
        private void UpdateUI()
        {
            // Every assignment below raises PropertyChanged. Without this flag, the first one
            // would rebuild the array from the still-old view model and overwrite the weights that
            // have not been pushed yet.
            m_CanUpdate = false;
            // A split pair is netted as positive slot minus negative slot. For example, slot 139 =
            // 0 and slot 5 = 0.4 give R_Brow_Up_Dowm = -0.4, which the rebuild splits back the
            // same way.
            m_ViewModel.R_Brow_Up_Dowm = m_AlphaValues[139] - m_AlphaValues[5];
            m_ViewModel.R_mouth_suckBlow_InOut = m_AlphaValues[65] - m_AlphaValues[64];
            m_ViewModel.L_mouth_suckBlow_InOut = m_AlphaValues[62] - m_AlphaValues[63];
            m_ViewModel.R_Brow_Raise_In_Out = m_AlphaValues[1] - m_AlphaValues[3];
            m_ViewModel.L_Brow_Up_Dowm = m_AlphaValues[138] - m_AlphaValues[4];
            m_ViewModel.L_Brow_Raise_In_Out = m_AlphaValues[2] - m_AlphaValues[0];
            m_ViewModel.RL_Brow_Lateral = m_AlphaValues[7] - m_AlphaValues[6];
            m_ViewModel.L_eye_pupil_InOut = m_AlphaValues[24] - m_AlphaValues[25];
            m_ViewModel.R_eye_pupil_InOut = m_AlphaValues[27] - m_AlphaValues[26];
            m_ViewModel.R_eye_blink_InOut = m_AlphaValues[23] - m_AlphaValues[22];
            m_ViewModel.L_eye_blink_InOut = m_AlphaValues[21] - m_AlphaValues[20];
            m_ViewModel.C_upperTeeth_fwdBack_OutIn = m_AlphaValues[134] - m_AlphaValues[135];
            m_ViewModel.C_lowerTeeth_fwdBack_OutIn = m_AlphaValues[136] - m_AlphaValues[137];
            m_ViewModel.C_jaw_fwdBack_OutIn = m_AlphaValues[132] - m_AlphaValues[133];
            m_ViewModel.C_tongue_InOut = m_AlphaValues[114] - m_AlphaValues[115];
            m_ViewModel.C_tongue_narrowWide_OutIn = m_AlphaValues[116] - m_AlphaValues[117];
            // Point takes (x, y), so this pad's X pair is passed as the first argument, matching
            // how UpdateArrayData reads .Y into slots 32/33 and .X into 34/35.
            m_ViewModel.R_Eye_Rotate_UDRL = new Point(m_AlphaValues[34] * (-1) + m_AlphaValues[35], m_AlphaValues[32] * (-1) + m_AlphaValues[33]);
            m_ViewModel.L_Eye_Rotate_UDRL = new Point(m_AlphaValues[30] * (-1) + m_AlphaValues[31], m_AlphaValues[28] * (-1) + m_AlphaValues[29]);
            m_ViewModel.R_Eye_UDRL = new Point(m_AlphaValues[14] * (-1) + m_AlphaValues[15], m_AlphaValues[12] * (-1) + m_AlphaValues[13]);
            m_ViewModel.L_Eye_UDRL = new Point(m_AlphaValues[10] * (-1) + m_AlphaValues[11], m_AlphaValues[8] * (-1) + m_AlphaValues[9]);
            m_ViewModel.R_Nose_UDRL = new Point(m_AlphaValues[42] * (-1) + m_AlphaValues[43], m_AlphaValues[40] * (-1) + m_AlphaValues[41]);
            m_ViewModel.L_Nose_UDRL = new Point(m_AlphaValues[38] * (-1) + m_AlphaValues[39], m_AlphaValues[36] * (-1) + m_AlphaValues[37]);
            m_ViewModel.C_Mouth_UDRL = new Point(m_AlphaValues[46] * (-1) + m_AlphaValues[47], m_AlphaValues[44] * (-1) + m_AlphaValues[45]);
            // X is netted from slot 141 minus slot 55, and Y from slot 57 minus slot 53, matching
            // the slots UpdateArrayData fills from this pad.
            m_ViewModel.R_Mouth_PDDI = new Point(m_AlphaValues[55] * (-1) + m_AlphaValues[141], m_AlphaValues[53] * (-1) + m_AlphaValues[57]);
            m_ViewModel.L_Mouth_PDID = new Point(m_AlphaValues[140] * (-1) + m_AlphaValues[54], m_AlphaValues[52] * (-1) + m_AlphaValues[56]);
            // The jaw Y is restored only as the negative of slot 127. A pad Y of 0.5 is stored as
            // 0.5 in slot 127 and comes back here as -0.5.
            m_ViewModel.C_jaw_DRL = new Point(m_AlphaValues[128] * (-1) + m_AlphaValues[129], m_AlphaValues[127] * (-1));
            m_ViewModel.C_tongue_UDLR = new Point(m_AlphaValues[112] * (-1) + m_AlphaValues[113], m_AlphaValues[110] * (-1) + m_AlphaValues[111]);
            m_ViewModel.C_tongue_roll_UDLR = new Point(m_AlphaValues[120] * (-1) + m_AlphaValues[121], m_AlphaValues[118] * (-1) + m_AlphaValues[119]);
            m_ViewModel.C_tongue_tip_UDLR = new Point(m_AlphaValues[125] * (-1) + m_AlphaValues[126], m_AlphaValues[123] * (-1) + m_AlphaValues[124]);
            // One-sided values are copied back unchanged from their single slot.
            m_ViewModel.R_eye_squintInner = m_AlphaValues[17];
            m_ViewModel.L_eye_squintInner = m_AlphaValues[16];
            m_ViewModel.R_eye_cheekRaise = m_AlphaValues[19];
            m_ViewModel.L_eye_cheekRaise = m_AlphaValues[18];
            m_ViewModel.R_mouth_sharpCornerPull = m_AlphaValues[51];
            m_ViewModel.R_mouth_upperLipRaise = m_AlphaValues[49];
            m_ViewModel.R_mouth_stretch = m_AlphaValues[59];
            m_ViewModel.R_mouth_lowerLipDepress = m_AlphaValues[61];
            m_ViewModel.L_mouth_sharpCornerPull = m_AlphaValues[50];
            m_ViewModel.L_mouth_upperLipRaise = m_AlphaValues[48];
            m_ViewModel.L_mouth_stretch = m_AlphaValues[58];
            m_ViewModel.L_mouth_lowerLipDepress = m_AlphaValues[60];
            m_ViewModel.R_mouth_lipSticky = m_AlphaValues[109];
            m_ViewModel.R_mouth_stickyOuterU = m_AlphaValues[98];
            m_ViewModel.R_mouth_stickyInnerU = m_AlphaValues[99];
            m_ViewModel.R_mouth_stickyOuterD = m_AlphaValues[103];
            m_ViewModel.R_mouth_stickyInnerD = m_AlphaValues[104];
            m_ViewModel.C_mouth_stickyU = m_AlphaValues[100];
            m_ViewModel.C_mouth_stickyD = m_AlphaValues[105];
            m_ViewModel.L_mouth_lipSticky = m_AlphaValues[108];
            m_ViewModel.L_mouth_stickyOuterU = m_AlphaValues[102];
            m_ViewModel.L_mouth_stickyInnerU = m_AlphaValues[101];
            m_ViewModel.L_mouth_stickyOuterD = m_AlphaValues[107];
            m_ViewModel.L_mouth_stickyInnerD = m_AlphaValues[106];
            m_ViewModel.R_jaw_clench = m_AlphaValues[131];
            m_ViewModel.L_jaw_clench = m_AlphaValues[130];
            m_ViewModel.R_mouth_pressU = m_AlphaValues[83];
            m_ViewModel.R_mouth_pressD = m_AlphaValues[85];
            m_ViewModel.L_mouth_pressU = m_AlphaValues[82];
            m_ViewModel.L_mouth_pressD = m_AlphaValues[84];
            m_ViewModel.C_tongue_press = m_AlphaValues[122];
            m_ViewModel.R_mouth_lipsBlow = m_AlphaValues[87];
            m_ViewModel.L_mouth_lipsBlow = m_AlphaValues[86];
            m_ViewModel.R_mouth_towardsU = m_AlphaValues[71];
            m_ViewModel.R_mouth_towardsD = m_AlphaValues[73];
            m_ViewModel.R_mouth_purseU = m_AlphaValues[67];
            m_ViewModel.R_mouth_purseD = m_AlphaValues[69];
            m_ViewModel.R_mouth_funnelU = m_AlphaValues[75];
            m_ViewModel.R_mouth_funnelD = m_AlphaValues[77];
            m_ViewModel.L_mouth_towardsU = m_AlphaValues[70];
            m_ViewModel.L_mouth_towardsD = m_AlphaValues[72];
            m_ViewModel.L_mouth_purseU = m_AlphaValues[66];
            m_ViewModel.L_mouth_purseD = m_AlphaValues[68];
            m_ViewModel.L_mouth_funnelU = m_AlphaValues[74];
            m_ViewModel.L_mouth_funnelD = m_AlphaValues[76];
            m_ViewModel.R_mouth_lipBiteU = m_AlphaValues[95];
            m_ViewModel.R_mouth_lipBiteD = m_AlphaValues[97];
            m_ViewModel.R_mouth_lipsPressU = m_AlphaValues[93];
            m_ViewModel.R_mouth_tightenU = m_AlphaValues[89];
            m_ViewModel.R_mouth_tightenD = m_AlphaValues[91];
            m_ViewModel.L_mouth_lipBiteU = m_AlphaValues[94];
            m_ViewModel.L_mouth_lipBiteD = m_AlphaValues[96];
            m_ViewModel.L_mouth_lipsPressU = m_AlphaValues[92];
            m_ViewModel.L_mouth_tightenU = m_AlphaValues[88];
            m_ViewModel.L_mouth_tightenD = m_AlphaValues[90];
            // The flag is restored before the single rebuild below. That rebuild recomputes the
            // whole array from the now-complete view model and raises OnArrayChanged once.
            m_CanUpdate = true;
            UpdateArrayData();
        }

        /// <summary>
        /// Click handler; it does exactly what Clear does.
        /// </summary>
        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Zeroes every weight, then refreshes the controls so they show the neutral pose. The
        /// array is then rebuilt from those controls and listeners are told.
        /// </summary>
        public void Clear()
        {
            // After zeroing, UpdateUI sets every pushed control to 0, including the jaw Y as -0,
            // so slot 127 and the lips-together slots 78–81 rebuild to 0. Slots 142–145 follow the
            // C_Eye_UDRL pad's current value instead.
            for (int Index = 0; Index < m_AlphaValues.Length; Index++)
            {
                m_AlphaValues[Index] = 0;
            }
            if (m_ViewModel != null)
            {
                UpdateUI();
            }
        }
    }
}
