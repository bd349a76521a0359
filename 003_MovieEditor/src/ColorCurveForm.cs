/*
 * Hosts a curve editor with red, green and blue lines, each starting as a straight diagonal from
 * control point (0,0) to (255,255), and sends a line's points to the native post-render side
 * whenever one of its control points changes. Switching a line off saves its control points and
 * removes it from the control; switching it back on re-adds those points under a fresh line index.
 * ResetLine and LoadFromType rebuild lines with mbInitMode set, so OnControlChanged ignores the
 * change events their edits raise. ResetLine pushes the rebuilt points itself; LoadFromType only
 * reads a preset's points from native memory into the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CurveDataEditControlLib.Elements;

using Point = System.Drawing.Point;
using System.Runtime.InteropServices;


using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Events;

namespace MovieEditor
{
    public class ColorCurveForm : Form
    {
        /// <summary>
        /// Index returned by AddLine for the red curve; it is reassigned whenever the line is
        /// re-added, so LineChanged always compares against the current value.
        /// </summary>
        private int mnRedLineIndex;
        private int mnGreenLineIndex;
        private int mnBlueLineIndex;

        /// <summary>
        /// True while the red line exists in the control; false while its points are held only in
        /// mlistTempRedLineControler.
        /// </summary>
        private bool mbIfRedLineOn;
        private bool mbIfGreenLineOn;
        private bool mbIfBlueLineOn;

        /// <summary>
        /// Snapshot of a line's control points, taken when the line is switched off and replayed
        /// when it is switched back on.
        /// </summary>
        private List<LineControler> mlistTempRedLineControler;
        private List<LineControler> mlistTempGreenLineControler;
        private List<LineControler> mlistTempBlueLineControler;

        /// <summary>
        /// Set while the form itself rewrites lines, so OnControlChanged does not forward each
        /// intermediate edit to the native side.
        /// </summary>
        private bool mbInitMode;

        private System.ComponentModel.IContainer components;
        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataControl;

        public ColorCurveForm()
        {
            InitializeComponent();

            this.curveDataControl.AutoResize = false;

            // red
            this.mnRedLineIndex = this.curveDataControl.AddLine(true);
            // Two endpoints spanning 0–255 on both axes give each channel its default
            // straight-line curve.
            this.curveDataControl.AddLineControler(this.mnRedLineIndex, 0, 0);
            this.curveDataControl.AddLineControler(this.mnRedLineIndex, 255, 255);

            // green
            this.mnGreenLineIndex = this.curveDataControl.AddLine(true);
            this.curveDataControl.AddLineControler(this.mnGreenLineIndex, 0, 0);
            this.curveDataControl.AddLineControler(this.mnGreenLineIndex, 255, 255);


            // blue
            this.mnBlueLineIndex = this.curveDataControl.AddLine(true);
            this.curveDataControl.AddLineControler(this.mnBlueLineIndex, 0, 0);
            this.curveDataControl.AddLineControler(this.mnBlueLineIndex, 255, 255);

            // Subscribed only after the default points are added, so those additions cannot reach
            // the handler.
            this.curveDataControl.AfterLineControlerChanged += OnControlChanged;

            this.mbIfRedLineOn = this.mbIfGreenLineOn = this.mbIfBlueLineOn = true;
            this.mbInitMode = false;
        }

        // 0~255
        public void AdjustRange()
        {
            // Both axes are then scrolled to 127, the middle of the 0–255 value range.
            this.curveDataControl.Adjust(260, 260);
            this.curveDataControl.ScrollToX(127);
            this.curveDataControl.ScrollToY(127);
        }

        /// <summary>
        /// Toggles the red line and returns its new state: true if the line is now shown, false if
        /// it was removed.
        /// </summary>
        public bool RedLineSwitch()
        {
            if (this.mbIfRedLineOn == true)
            {
                Line temp = this.curveDataControl.GetLine(this.mnRedLineIndex);

                // The control points go into a new list before RemoveLine, so the saved snapshot
                // no longer depends on the removed line's own group.
                this.mlistTempRedLineControler = new List<LineControler>(temp.LineControlerGroup.ToArray());

                this.curveDataControl.RemoveLine(this.mnRedLineIndex);
                this.mbIfRedLineOn = false;
            }
            else
            {
                
                // AddLine may hand back a different index than before, so the field is refreshed
                // before the points are replayed onto it.
                this.mnRedLineIndex = this.curveDataControl.AddLine(true);

                // Only Frame and Y are carried over; each point is recreated on the new line
                // rather than reattached.
                this.mlistTempRedLineControler.ForEach((l) => { this.curveDataControl.AddLineControler(this.mnRedLineIndex, l.Frame, l.Y); });

                this.mbIfRedLineOn = true;
            }

            return this.mbIfRedLineOn;
        }

        /// <summary>
        /// Same toggle as RedLineSwitch, applied to the green line and its own index, flag and
        /// snapshot list.
        /// </summary>
        public bool GreenLineSwitch()
        {
            if (this.mbIfGreenLineOn == true)
            {
                Line temp = this.curveDataControl.GetLine(this.mnGreenLineIndex);

                this.mlistTempGreenLineControler = new List<LineControler>(temp.LineControlerGroup.ToArray());

                this.curveDataControl.RemoveLine(this.mnGreenLineIndex);
                this.mbIfGreenLineOn = false;
            }
            else
            {
                
                this.mnGreenLineIndex = this.curveDataControl.AddLine(true);

                this.mlistTempGreenLineControler.ForEach((l) => { this.curveDataControl.AddLineControler(this.mnGreenLineIndex, l.Frame, l.Y); });

                this.mbIfGreenLineOn = true;
            }

            return this.mbIfGreenLineOn;
        }

        /// <summary>
        /// Same toggle as RedLineSwitch, applied to the blue line and its own index, flag and
        /// snapshot list.
        /// </summary>
        public bool BlueLineSwitch()
        {
            if (this.mbIfBlueLineOn == true)
            {
                Line temp = this.curveDataControl.GetLine(this.mnBlueLineIndex);

                this.mlistTempBlueLineControler = new List<LineControler>(temp.LineControlerGroup.ToArray());

                this.curveDataControl.RemoveLine(this.mnBlueLineIndex);
                this.mbIfBlueLineOn = false;
            }
            else
            {
                
                this.mnBlueLineIndex = this.curveDataControl.AddLine(true);

                this.mlistTempBlueLineControler.ForEach((l) => { this.curveDataControl.AddLineControler(this.mnBlueLineIndex, l.Frame, l.Y); });

                this.mbIfBlueLineOn = true;
            }

            return this.mbIfBlueLineOn;
        }


        /// <summary>
        /// Restores each visible line to the two default endpoints and pushes the result to the
        /// native side; hidden lines and their saved snapshots are left untouched.
        /// </summary>
        public void ResetLine()
        {
            this.mbInitMode = true;

            // red
            if (this.mbIfRedLineOn == true)
            {
                // IDs are collected first and removed afterwards, so the line's group is not
                // modified while it is being iterated.
                List<int> temp = new List<int>();

                // The line is made current before its points are removed by ID.
                this.curveDataControl.SetCurrentLine(this.mnRedLineIndex);
                this.curveDataControl.GetLine(this.mnRedLineIndex).LineControlerGroup.ForEach((l) => { temp.Add(l.ID); });
                temp.ForEach((i) => { this.curveDataControl.RemoveLineControler(i); });

                this.curveDataControl.AddLineControler(this.mnRedLineIndex, 0, 0);
                this.curveDataControl.AddLineControler(this.mnRedLineIndex, 255, 255);

                // The explicit push is needed because mbInitMode makes OnControlChanged ignore the
                // edits above.
                this.SetPostEffectParamsRedPoints();
            }

            // green
            if (this.mbIfGreenLineOn == true)
            {
                List<int> temp = new List<int>();

                this.curveDataControl.SetCurrentLine(this.mnGreenLineIndex);
                this.curveDataControl.GetLine(this.mnGreenLineIndex).LineControlerGroup.ForEach((l) => { temp.Add(l.ID); });
                temp.ForEach((i) => { this.curveDataControl.RemoveLineControler(i); });

                this.curveDataControl.AddLineControler(this.mnGreenLineIndex, 0, 0);
                this.curveDataControl.AddLineControler(this.mnGreenLineIndex, 255, 255);

                this.SetPostEffectParamsGreenPoints();
            }

            // blue
            if (this.mbIfBlueLineOn == true)
            {
                List<int> temp = new List<int>();

                this.curveDataControl.SetCurrentLine(this.mnBlueLineIndex);
                this.curveDataControl.GetLine(this.mnBlueLineIndex).LineControlerGroup.ForEach((l) => { temp.Add(l.ID); });
                temp.ForEach((i) => { this.curveDataControl.RemoveLineControler(i); });

                this.curveDataControl.AddLineControler(this.mnBlueLineIndex, 0, 0);
                this.curveDataControl.AddLineControler(this.mnBlueLineIndex, 255, 255);

                this.SetPostEffectParamsBluePoints();
            }

            this.mbInitMode = false;

            // Re-applies the 0–255 view after the lines are rebuilt.
            this.AdjustRange();
        }

        /// <summary>
        /// Replaces all three lines with the preset numbered ntype read from the native side; an
        /// index outside 0 to the native style count leaves everything unchanged.
        /// </summary>
        public void LoadFromType(int ntype)
        {
            int iTotalStyleCount = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_StypeCount).nValue;
            if (ntype < 0 || ntype >= iTotalStyleCount)
                return;

            this.mbInitMode = true;

            KPostRenderParam Param = new KPostRenderParam();

            // ClearLine drops every line, after which all three are recreated empty and marked
            // visible, whatever their earlier switch state.
            this.curveDataControl.ClearLine();

            // red
            this.mnRedLineIndex = this.curveDataControl.AddLine(true);
            // green
            this.mnGreenLineIndex = this.curveDataControl.AddLine(true);
            // blue
            this.mnBlueLineIndex = this.curveDataControl.AddLine(true);
            this.mbIfRedLineOn = this.mbIfGreenLineOn = this.mbIfBlueLineOn = true;

            Param.nValue = ntype;
            // Each channel is read in two calls: the first writes the point count into a 4-byte
            // buffer, and the second fills a buffer sized from that count.
            IntPtr pIntAllocater = Marshal.AllocHGlobal(sizeof(int));
            Param.pointer = pIntAllocater;
            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_RedSplinePointNum, Param);

            int iRedNum;
            int[] IntReader = new int[] { 0 };
            Marshal.Copy(pIntAllocater, IntReader, 0, 1);
            Marshal.FreeHGlobal(pIntAllocater);
            iRedNum = IntReader[0];

            // Points arrive as interleaved x,y floats, so n points need 2·n floats; for example 3
            // points need 6 floats, which is 24 bytes.
            pIntAllocater = Marshal.AllocHGlobal(iRedNum * 2 * sizeof(float));
            Param.pointer = pIntAllocater;
            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_RedSplinePoints, Param);

            float[] RedPoints = new float[iRedNum * 2];
            Marshal.Copy(pIntAllocater, RedPoints, 0, iRedNum * 2);
            Marshal.FreeHGlobal(pIntAllocater);

            for (int i = 0; i < iRedNum; i++)
            {
                // Normalised values are scaled back to 0–255; x is truncated to an int frame, and
                // the 0.01 keeps float error from dropping a whole step, e.g. 0.99999·255 ≈
                // 254.997 becomes 255 instead of 254.
                curveDataControl.AddLineControler(mnRedLineIndex, (int)(255.0f * RedPoints[i * 2] + 0.01), 255.0f * RedPoints[i * 2 + 1]);
            }

            pIntAllocater = Marshal.AllocHGlobal(sizeof(int));
            Param.pointer = pIntAllocater;
            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_GreenSplinePointNum, Param);
            Marshal.Copy(pIntAllocater, IntReader, 0, 1);
            Marshal.FreeHGlobal(pIntAllocater);
            // iRedNum and RedPoints are reused for the green channel, and later for blue.
            iRedNum = IntReader[0];

            pIntAllocater = Marshal.AllocHGlobal(iRedNum * 2 * sizeof(float));
            Param.pointer = pIntAllocater;
            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_GreenSplinePoints, Param);

            RedPoints = new float[iRedNum * 2];
            Marshal.Copy(pIntAllocater, RedPoints, 0, iRedNum * 2);
            Marshal.FreeHGlobal(pIntAllocater);

            for (int i = 0; i < iRedNum; i++)
            {
                curveDataControl.AddLineControler(mnGreenLineIndex, (int)(255.0f * RedPoints[i * 2] + 0.01), 255.0f * RedPoints[i * 2 + 1]);
            }
            
            pIntAllocater = Marshal.AllocHGlobal(sizeof(int));
            Param.pointer = pIntAllocater;
            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_BlueSplinePointNum, Param);
            Marshal.Copy(pIntAllocater, IntReader, 0, 1);
            Marshal.FreeHGlobal(pIntAllocater);
            iRedNum = IntReader[0];

            pIntAllocater = Marshal.AllocHGlobal(iRedNum * 2 * sizeof(float));
            Param.pointer = pIntAllocater;
            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_BlueSplinePoints, Param);

            RedPoints = new float[iRedNum * 2];
            Marshal.Copy(pIntAllocater, RedPoints, 0, iRedNum * 2);
            Marshal.FreeHGlobal(pIntAllocater);

            for (int i = 0; i < iRedNum; i++)
            {
                curveDataControl.AddLineControler(mnBlueLineIndex, (int)(255.0f * RedPoints[i * 2] + 0.01), 255.0f * RedPoints[i * 2 + 1]);
            }

            this.mbInitMode = false;
        }

        /// <summary>
        /// Sends the red line's points to the native side as interleaved x,y floats scaled into
        /// 0–1, e.g. point (255,128) becomes (1.0, about 0.502); the point count goes in nValue. A
        /// line with fewer than two points is not sent.
        /// </summary>
        private void SetPostEffectParamsRedPoints()
        {
            Line line = this.curveDataControl.GetLine(this.mnRedLineIndex);

            if (line.LineControlerGroup.Count < 2) return;

            float[] temp = new float[2 * line.LineControlerGroup.Count];
            for (int i = 0; i < line.LineControlerGroup.Count; ++i)
            {
                temp[i * 2] = (1.0f / 255.0f) * (float)line.LineControlerGroup[i].Frame;
                temp[i * 2 + 1] = (1.0f / 255.0f) * (float)line.LineControlerGroup[i].Y;
            }

            // Marshal.SizeOf of a float is 4, so the buffer holds 4 bytes per value; it is freed
            // right after the call, so it is valid only during the call.
            IntPtr pRedFloatAllocater = Marshal.AllocHGlobal(Marshal.SizeOf(temp[0]) * (temp.Length));
            Marshal.Copy(temp, 0, pRedFloatAllocater, temp.Length);

            KPostRenderParam redParam = new KPostRenderParam();

            redParam.nValue = line.LineControlerGroup.Count;
            redParam.pointer = pRedFloatAllocater;

            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_ActiveCurveRedPoints, redParam);

            Marshal.FreeHGlobal(pRedFloatAllocater);
        }

        /// <summary>
        /// Same conversion and send as SetPostEffectParamsRedPoints, for the green line.
        /// </summary>
        private void SetPostEffectParamsGreenPoints()
        {
            Line line = this.curveDataControl.GetLine(this.mnGreenLineIndex);

            if (line.LineControlerGroup.Count < 2) return;

            float[] temp = new float[2 * line.LineControlerGroup.Count];
            for (int i = 0; i < line.LineControlerGroup.Count; ++i)
            {
                temp[i * 2] = (1.0f / 255.0f) * (float)line.LineControlerGroup[i].Frame;
                temp[i * 2 + 1] = (1.0f / 255.0f) * (float)line.LineControlerGroup[i].Y;
            }

            IntPtr pRedFloatAllocater = Marshal.AllocHGlobal(Marshal.SizeOf(temp[0]) * (temp.Length));
            Marshal.Copy(temp, 0, pRedFloatAllocater, temp.Length);

            KPostRenderParam greenParam = new KPostRenderParam();

            greenParam.nValue = line.LineControlerGroup.Count;
            greenParam.pointer = pRedFloatAllocater;

            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_ActiveCurveGreenPoints, greenParam);

            Marshal.FreeHGlobal(pRedFloatAllocater);
        }

        /// <summary>
        /// Same conversion and send as SetPostEffectParamsRedPoints, for the blue line.
        /// </summary>
        private void SetPostEffectParamsBluePoints()
        {
            Line line = this.curveDataControl.GetLine(this.mnBlueLineIndex);

            if (line.LineControlerGroup.Count < 2) return;

            float[] temp = new float[2 * line.LineControlerGroup.Count];
            for (int i = 0; i < line.LineControlerGroup.Count; ++i)
            {
                temp[i * 2] = (1.0f / 255.0f) * (float)line.LineControlerGroup[i].Frame;
                temp[i * 2 + 1] = (1.0f / 255.0f) * (float)line.LineControlerGroup[i].Y;
            }

            IntPtr pFloatAllocater = Marshal.AllocHGlobal(Marshal.SizeOf(temp[0]) * (temp.Length));
            Marshal.Copy(temp, 0, pFloatAllocater, temp.Length);

            KPostRenderParam RedParam = new KPostRenderParam();

            RedParam.nValue = line.LineControlerGroup.Count;
            RedParam.pointer = pFloatAllocater;

            // Call C++
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_ActiveCurveBluePoints, RedParam);

            Marshal.FreeHGlobal(pFloatAllocater);
        }

        /// <summary>
        /// Routes a changed line ID to that channel's send method; a switched-off line is skipped
        /// because its flag is false.
        /// </summary>
        private void LineChanged(int id)
        {
            if (id == this.mnRedLineIndex && this.mbIfRedLineOn == true)
            {
                this.SetPostEffectParamsRedPoints();
            }
            else if (id == this.mnGreenLineIndex && this.mbIfGreenLineOn == true)
            {
                this.SetPostEffectParamsGreenPoints();
            }
            else if (id == this.mnBlueLineIndex && this.mbIfBlueLineOn == true)
            {
                this.SetPostEffectParamsBluePoints();
            }
        }

        /// <summary>
        /// Finds the line that owns the changed control point and forwards that line's ID, unless
        /// the form is rebuilding lines.
        /// </summary>
        void OnControlChanged(object sender, LineControlerEventArgs e)
        {
            if (this.mbInitMode == true) return;

            int id = e.CurrentLineControler.Line.ID;

            this.LineChanged(id);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.curveDataControl = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
            this.SuspendLayout();
            // 
            // curveDataControl
            // 
            this.curveDataControl.AnimationInterval = 0;
            this.curveDataControl.AutoResize = false;
            this.curveDataControl.CurrentLineType = LineType.Smooth;
            this.curveDataControl.CurrentOperateMode = OperateMode.None;
            this.curveDataControl.Dock = DockStyle.Fill;
            this.curveDataControl.GridXMarkVisible = true;
            this.curveDataControl.Location = new Point(0, 0);
            this.curveDataControl.Name = "curveDataControl";
            this.curveDataControl.Size = new System.Drawing.Size(215, 200);
            this.curveDataControl.TabIndex = 0;
            this.curveDataControl.TimeShaftControlBackColor = System.Windows.Media.Color.FromArgb(255, 55, 55, 55);
            this.curveDataControl.TimeShaftCursorFrame = 0;
            this.curveDataControl.TimeShaftCursorVisible = true;
            this.curveDataControl.UseWaitCursor = true;
            // 
            // ColorCurveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(215, 200);
            this.Controls.Add(this.curveDataControl);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ColorCurveForm";
            this.Text = "ColorCurveForm";
            this.ResumeLayout(false);
        }
    }
}
