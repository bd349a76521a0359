/*
 * Edits a SceneForm's view resolution and switches the screen overlays: aspect-ratio frames, a
 * centre cross, a grid, and safe action and title lines. The constructor reads the current state
 * from the parent SceneForm and from CommandHelper into the controls. After that, the overlay
 * handlers write each change straight back to CommandHelper, while the resolution reaches the
 * parent only when the apply button is clicked. The enable and lock checkboxes also decide which
 * dependent inputs are editable, and each safe line recomputes the same Enabled rules in both its
 * enable handler and its lock handler.
 */
using System;
using System.Windows;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace MovieEditor
{
    public partial class KSolutionRatePanel : Office2007Form
    {
		/// <summary>
		/// Owning scene form, which supplies the resolution values and viewControlForm, whose
		/// docking decides the Max checkbox. It is set once in the constructor and read by the
		/// apply and Activated handlers.
		/// </summary>
		private SceneForm m_Parent;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls and wires their
        /// handlers. Assigning Checked or Value afterwards can therefore fire those handlers, which
        /// write the same values back to CommandHelper and update dependent Enabled states. A
        /// handler fires only when the value actually changes, so a flag read back as false (the
        /// designer default here) leaves dependents at their designer Enabled state.
        /// </summary>
        public KSolutionRatePanel( SceneForm _Parent)
        {
            InitializeComponent();
			m_Parent = _Parent;

            int nX;
            int nY;
            bool bMax;
            int nRat;
            // Outputs come back in height, width order, which matches SetResolutionRatio's
            // parameter order in the apply handler.
            m_Parent.GetResolutionRatio(out nY, out nX, out bMax, out nRat);

            textBox_Height.Text = nY.ToString();
            textBox_Width.Text  = nX.ToString();
            // NumericUpDown throws if the assigned value is outside its Minimum..Maximum range,
            // and the designer sets Minimum to 10.
            numericUpDown_Ratio.Value = nRat;
            // Max mirrors whether the view control fills its parent. Checking it disables the size
            // and ratio inputs through checkBox_Max_CheckedChanged.
            if (m_Parent.viewControlForm.Dock == DockStyle.Fill)
            {
                checkBox_Max.Checked = true;
            }
            else
            {
                checkBox_Max.Checked = false;
            }

            this.checkBox_1p1.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_1P1);
            this.checkBox_4p3.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_4P3);
            this.checkBox_16p10.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_16P10);
            this.checkBox_16p9.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_16P9);
            this.checkBox_1p2.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_1P2);
            this.checkBox_9p16.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_9P16);
            this.checkBox_centercross.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_CENTERCROSS);

            this.checkBox_GridLine.Checked = CommandHelper.GetScreenGridLineEnable();
            this.checkBox_EnableSafeLine.Checked = CommandHelper.GetScreenSafeLineEnable();
            this.checkBox_EnableSafeActionLine.Checked = CommandHelper.GetScreenSafeActionLineEnable();
            this.checkBox_EnableSafeTitleLine.Checked = CommandHelper.GetScreenSafeTitleLineEnable();
            this.checkBox_SafeActionLock.Checked = CommandHelper.GetScreenSafeActionLineLocked();
            this.checkBox_SafeTitleLock.Checked = CommandHelper.GetScreenSafeTitleLineLocked();

            int sizeR = 0;
            int sizeC = 0;
            CommandHelper.GetScreenGridLineSize(ref sizeR, ref sizeC);
            // The stored grid size is one more than the number shown: a stored 4 displays as 3,
            // and OnGridLineSizeChanged adds the 1 back. Setting the row first sends the new row
            // with the column input's previous value (designer 3, sent as 4) until the next line
            // sets the column.
            this.integerInput_GridLineRow.Value = sizeR - 1;
            this.integerInput_GridLineCol.Value = sizeC - 1;

            int pct = 0;
            CommandHelper.GetScreenSafeActionLinePCT(ref pct);
            this.integerInput_SafeActionPCT.Value = pct;
            pct = 0;
            CommandHelper.GetScreenSafeTitleLinePCT(ref pct);
            this.integerInput_SafeTitlePCT.Value = pct;

            int __H = 0;
            int __V = 0;
            CommandHelper.GetScreenSafeActionLineHV(ref __H, ref __V);
            // Setting H first fires OnSafeActionLine_HV_Changed with the new H and the previous V
            // (designer 10) before the next line sends the pair read here.
            this.integerInput_SafeAction_H.Value = __H;
            this.integerInput_SafeAction_V.Value = __V;
            __H = 0;
            __V = 0;
            CommandHelper.GetScreenSafeTitleLineHV(ref __H, ref __V);
            // As above, H is sent once with the previous V (designer 20) before V is set.
            this.integerInput_SafeTitle_H.Value = __H;
            this.integerInput_SafeTitle_V.Value = __V;
        }

		/// <summary>
		/// Applies the typed height, width, ratio and Max flag to the parent in one call. int.Parse
		/// throws on empty, non-numeric or out-of-range text. The empty catch discards that, and
		/// any exception from SetResolutionRatio, so nothing is applied and no message is shown.
		/// </summary>
		private void button_ModifySolutionRatio_Click(object sender, EventArgs e)
		{
            try
            {
                int nY = int.Parse(textBox_Height.Text);
                int nX = int.Parse(textBox_Width.Text);
                int nRat = (int)numericUpDown_Ratio.Value;
                bool bMax = checkBox_Max.Checked;
                m_Parent.SetResolutionRatio(nY, nX, bMax, nRat);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-syncs Max each time the panel is activated, since the parent's docking can change
        /// while the panel stays open. A changed value also re-runs checkBox_Max_CheckedChanged.
        /// </summary>
        private void KSolutionRatePanel_Activated(object sender, EventArgs e)
        {
            if (m_Parent.viewControlForm.Dock == DockStyle.Fill)
            {
                checkBox_Max.Checked = true;
            }
            else
            {
                checkBox_Max.Checked = false;
            }
        }

        /// <summary>
        /// Each aspect-frame and centre-cross checkbox switches exactly one reference line type in
        /// CommandHelper.
        /// </summary>
        private void checkBox_1p1_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_1p1.Checked, EnumRefLineType.REFLINE_VIEWFINDER_1P1);
        }

        private void checkBox_4p3_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_4p3.Checked, EnumRefLineType.REFLINE_VIEWFINDER_4P3);
        }

        private void checkBox_16p10_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_16p10.Checked, EnumRefLineType.REFLINE_VIEWFINDER_16P10);
        }

        private void checkBox_16p9_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_16p9.Checked, EnumRefLineType.REFLINE_VIEWFINDER_16P9);
        }

        private void checkBox_centercross_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_centercross.Checked, EnumRefLineType.REFLINE_CENTERCROSS);
        }

        /// <summary>
        /// Reads the box through sender and only changes which inputs are editable; nothing reaches
        /// the parent until the apply button is clicked.
        /// </summary>
        private void checkBox_Max_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            textBox_Height.Enabled = !checkBox.Checked;
            textBox_Width.Enabled = !checkBox.Checked;
            numericUpDown_Ratio.Enabled = !checkBox.Checked;
        }

        private void checkBox_1p2_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_1p2.Checked, EnumRefLineType.REFLINE_VIEWFINDER_1P2);
        }

        private void checkBox_9p16_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_9p16.Checked, EnumRefLineType.REFLINE_VIEWFINDER_9P16);
        }


        /// <summary>
        /// The row and column inputs are editable only while the grid is shown.
        /// </summary>
        private void checkBox_GridLine_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenGridLine(this.checkBox_GridLine.Checked);
            this.integerInput_GridLineRow.Enabled = this.checkBox_GridLine.Checked;
            this.integerInput_GridLineCol.Enabled = this.checkBox_GridLine.Checked;
        }

        /// <summary>
        /// Sends both inputs at once, adding 1 to each: a displayed 3 x 3 becomes
        /// SetScreenGridLineSize(4, 4). With the designer range of 1..100, the sent values run from
        /// 2 to 101.
        /// </summary>
        private void OnGridLineSizeChanged()
        {
            int iRow = this.integerInput_GridLineRow.Value;
            int iCol = this.integerInput_GridLineCol.Value;

            CommandHelper.SetScreenGridLineSize(iRow + 1, iCol + 1);
        }

        private void integerInput_GridLineRow_ValueChanged(object sender, EventArgs e)
        {
            OnGridLineSizeChanged();
        }

        private void integerInput_GridLineCol_ValueChanged(object sender, EventArgs e)
        {
            OnGridLineSizeChanged();
        }

        /// <summary>
        /// Disabling the group box greys out every safe-line control inside it, while their own
        /// Enabled flags stay as the action and title handlers set them.
        /// </summary>
        private void checkBox_EnableSafeLine_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenSafeLine(this.checkBox_EnableSafeLine.Checked);
            this.groupBoxSafeLine.Enabled = this.checkBox_EnableSafeLine.Checked;
        }

        /// <summary>
        /// The lock chooses how the line is sized: locked enables the single percentage input, and
        /// unlocked enables separate H and V inputs. For example, line on and lock on gives PCT
        /// enabled with H and V disabled, and line off disables all four.
        /// </summary>
        private void checkBox_EnableSafeActionLine_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenSafeActionLine(this.checkBox_EnableSafeActionLine.Checked);
            this.checkBox_SafeActionLock.Enabled = this.checkBox_EnableSafeActionLine.Checked;
            this.integerInput_SafeActionPCT.Enabled = this.checkBox_EnableSafeActionLine.Checked && 
                    this.checkBox_SafeActionLock.Checked;
            this.integerInput_SafeAction_H.Enabled = !this.checkBox_SafeActionLock.Checked &&
                    this.checkBox_EnableSafeActionLine.Checked;
            this.integerInput_SafeAction_V.Enabled = !this.checkBox_SafeActionLock.Checked &&
                    this.checkBox_EnableSafeActionLine.Checked;
        }

        /// <summary>
        /// Sends the percentage as soon as it changes; the designer limits the input to 1..100.
        /// </summary>
        private void OnSafeActionLine_PCT_Changed()
        {
            int iPCT = this.integerInput_SafeActionPCT.Value;
            CommandHelper.SetScreenSafeActionLinePCT(iPCT);
        }

        private void integerInput_SafeActionPCT_ValueChanged(object sender, EventArgs e)
        {
            OnSafeActionLine_PCT_Changed();
        }

        /// <summary>
        /// Recomputes the same Enabled rules as checkBox_EnableSafeActionLine_CheckedChanged. The
        /// two must stay in step, or toggling one control would leave inputs editable in the wrong
        /// mode.
        /// </summary>
        private void checkBox_SafeActionLock_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.ScreenSafeActionLocked(this.checkBox_SafeActionLock.Checked);
            this.integerInput_SafeActionPCT.Enabled = this.checkBox_EnableSafeActionLine.Checked &&
                    this.checkBox_SafeActionLock.Checked;
            this.integerInput_SafeAction_H.Enabled = !this.checkBox_SafeActionLock.Checked &&
                    this.checkBox_EnableSafeActionLine.Checked;
            this.integerInput_SafeAction_V.Enabled = !this.checkBox_SafeActionLock.Checked &&
                    this.checkBox_EnableSafeActionLine.Checked;
        }

        /// <summary>
        /// H and V are sent together, so a change to either one resends the other's current value.
        /// </summary>
        private void OnSafeActionLine_HV_Changed()
        {
            int _H = this.integerInput_SafeAction_H.Value;
            int _V = this.integerInput_SafeAction_V.Value;
            CommandHelper.SetScreenSafeActionLineHV(_H, _V);
        }

        private void integerInput_SafeAction_H_ValueChanged(object sender, EventArgs e)
        {
            OnSafeActionLine_HV_Changed();
        }

        private void integerInput_SafeAction_V_ValueChanged(object sender, EventArgs e)
        {
            OnSafeActionLine_HV_Changed();
        }

        /// <summary>
        /// Mirrors the safe-action handler for the title line with the same lock rule: PCT is
        /// editable only when the line is on and locked, and H and V only when it is on and
        /// unlocked.
        /// </summary>
        private void checkBox_EnableSafeTitleLine_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenSafeTitleLine(this.checkBox_EnableSafeTitleLine.Checked);
            this.checkBox_SafeTitleLock.Enabled = this.checkBox_EnableSafeTitleLine.Checked;
            this.integerInput_SafeTitlePCT.Enabled = this.checkBox_EnableSafeTitleLine.Checked &&
                    this.checkBox_SafeTitleLock.Checked;
            this.integerInput_SafeTitle_H.Enabled = !this.checkBox_SafeTitleLock.Checked &&
                    this.checkBox_EnableSafeTitleLine.Checked;
            this.integerInput_SafeTitle_V.Enabled = !this.checkBox_SafeTitleLock.Checked &&
                    this.checkBox_EnableSafeTitleLine.Checked;
        }


        private void OnSafeTitleLine_PCT_Changed()
        {
            int iPCT = this.integerInput_SafeTitlePCT.Value;
            CommandHelper.SetScreenSafeTitleLinePCT(iPCT);
        }

        private void integerInput_SafeTitlePCT_ValueChanged(object sender, EventArgs e)
        {
            OnSafeTitleLine_PCT_Changed();
        }

        /// <summary>
        /// Uses the same Enabled rules as checkBox_EnableSafeTitleLine_CheckedChanged, so keep the
        /// two identical.
        /// </summary>
        private void checkBox_SafeTitleLock_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.ScreenSafeTitleLocked(this.checkBox_SafeTitleLock.Checked);
            this.integerInput_SafeTitlePCT.Enabled = this.checkBox_EnableSafeTitleLine.Checked &&
                    this.checkBox_SafeTitleLock.Checked;
            this.integerInput_SafeTitle_H.Enabled = !this.checkBox_SafeTitleLock.Checked &&
                    this.checkBox_EnableSafeTitleLine.Checked;
            this.integerInput_SafeTitle_V.Enabled = !this.checkBox_SafeTitleLock.Checked &&
                    this.checkBox_EnableSafeTitleLine.Checked;
        }

        /// <summary>
        /// As with OnSafeActionLine_HV_Changed, each edit resends both title values.
        /// </summary>
        private void OnSafeTitleLine_HV_Changed()
        {
            int _H = this.integerInput_SafeTitle_H.Value;
            int _V = this.integerInput_SafeTitle_V.Value;
            CommandHelper.SetScreenSafeTitleLineHV(_H, _V);
        }

        private void integerInput_SafeTitle_H_ValueChanged(object sender, EventArgs e)
        {
            OnSafeTitleLine_HV_Changed();
        }

        private void integerInput_SafeTitle_V_ValueChanged(object sender, EventArgs e)
        {
            OnSafeTitleLine_HV_Changed();
        }
    }
}
