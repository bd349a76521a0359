/*
 * Keeps three editable curves (red, green and blue) in a curve-editing control, and hands each
 * curve's control points to CommandHelper.SetPostRenderParam. Each curve starts as a straight line
 * from (0,0) to (255,255). Points are scaled between the control's 0–255 range and 0–1 floats, and
 * they pass through unmanaged buffers made with Marshal.AllocHGlobal and freed right after each
 * call. LoadFromType reads preset curves back through the same kind of buffers. The switch methods
 * hide a curve by copying its points and removing its line, then rebuild it later. The mbInitMode
 * flag makes the change handler ignore edits that the code itself makes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;
using CurveDataEditWinFormControlLib;
using CurveDataEditControlLib.Utils;

namespace MovieEditor
{
    public partial class ColorCurveForm : Form
    {
        /// <summary>
        /// Indices returned by AddLine. They are reassigned whenever a line is re-added by a switch
        /// method or by LoadFromType, so LineChanged always compares against the current values.
        /// </summary>
        int mnRedLineIndex;
        int mnGreenLineIndex;
        int mnBlueLineIndex;

        /// <summary>
        /// Whether each curve's line currently exists in the control. While a flag is false, the
        /// matching index refers to a removed line and the curve's points live only in the temp
        /// list.
        /// </summary>
        bool mbIfRedLineOn;
        bool mbIfGreenLineOn;
        bool mbIfBlueLineOn;

        /// <summary>
        /// Snapshot of a hidden curve's points, taken when its switch turns the line off and
        /// replayed when it turns it back on. Each list stays null until its curve is first
        /// switched off.
        /// </summary>
        List<LineControler> mlistTempRedLineControler;
        List<LineControler> mlistTempGreenLineControler;
        List<LineControler> mlistTempBlueLineControler;

        /// <summary>
        /// Set to true around blocks that add or remove points from code, so OnControlChanged does
        /// not resend a curve after each single step.
        /// </summary>
        bool mbInitMode;

        public ColorCurveForm()
        {
            InitializeComponent();
            curveDataControl.AutoResize = false;
            // Each curve starts as the identity mapping, with one point at (0,0) and one at
            // (255,255).
            mnRedLineIndex = curveDataControl.AddLine(true);
            curveDataControl.AddLineControler(mnRedLineIndex, 0, 0);
            curveDataControl.AddLineControler(mnRedLineIndex, 255, 255);
            mnGreenLineIndex = curveDataControl.AddLine(true);
            curveDataControl.AddLineControler(mnGreenLineIndex, 0, 0);
            curveDataControl.AddLineControler(mnGreenLineIndex, 255, 255);
            mnBlueLineIndex = curveDataControl.AddLine(true);
            curveDataControl.AddLineControler(mnBlueLineIndex, 0, 0);
            curveDataControl.AddLineControler(mnBlueLineIndex, 255, 255);
            // The handler is attached only after the six starting points exist, so adding them
            // sends nothing.
            curveDataControl.AfterLineControlerChanged += OnControlChanged;
            mbIfRedLineOn = mbIfGreenLineOn = mbIfBlueLineOn = true;
            mbInitMode = false;
        }

        /// <summary>
        /// Sets the view to 260 by 260, a little wider than the 0–255 point range, then scrolls
        /// both axes to 127, the middle of that range.
        /// </summary>
        public void AdjustRange()
        {
            curveDataControl.Adjust(260, 260);
            curveDataControl.ScrollToX(127);
            curveDataControl.ScrollToY(127);
        }

        /// <summary>
        /// Toggles the red curve and returns its new state. Turning it off copies the points and
        /// removes the line. Turning it on creates a new line, which gets a new index, and replays
        /// the saved points onto it.
        /// </summary>
        public bool RedLineSwitch()
        {
            if (mbIfRedLineOn)
            {
                Line curLine = curveDataControl.GetLine(mnRedLineIndex);
                // ToArray copies the points into a separate list before the line that holds them
                // is removed.
                mlistTempRedLineControler = new List<LineControler>(curLine.LineControlerGroup.ToArray());
                curveDataControl.RemoveLine(mnRedLineIndex);
                mbIfRedLineOn = false;
            }
            else
            {
                mnRedLineIndex = curveDataControl.AddLine(true);
                mlistTempRedLineControler.ForEach(l => curveDataControl.AddLineControler(mnRedLineIndex, l.Frame, l.Y));
                mbIfRedLineOn = true;
            }
            return mbIfRedLineOn;
        }

        /// <summary>
        /// Works the same way as RedLineSwitch, but for the green curve.
        /// </summary>
        public bool GreenLineSwitch()
        {
            if (mbIfGreenLineOn)
            {
                Line curLine = curveDataControl.GetLine(mnGreenLineIndex);
                mlistTempGreenLineControler = new List<LineControler>(curLine.LineControlerGroup.ToArray());
                curveDataControl.RemoveLine(mnGreenLineIndex);
                mbIfGreenLineOn = false;
            }
            else
            {
                mnGreenLineIndex = curveDataControl.AddLine(true);
                mlistTempGreenLineControler.ForEach(l => curveDataControl.AddLineControler(mnGreenLineIndex, l.Frame, l.Y));
                mbIfGreenLineOn = true;
            }
            return mbIfGreenLineOn;
        }

        /// <summary>
        /// Works the same way as RedLineSwitch, but for the blue curve.
        /// </summary>
        public bool BlueLineSwitch()
        {
            if (mbIfBlueLineOn)
            {
                Line curLine = curveDataControl.GetLine(mnBlueLineIndex);
                mlistTempBlueLineControler = new List<LineControler>(curLine.LineControlerGroup.ToArray());
                curveDataControl.RemoveLine(mnBlueLineIndex);
                mbIfBlueLineOn = false;
            }
            else
            {
                mnBlueLineIndex = curveDataControl.AddLine(true);
                mlistTempBlueLineControler.ForEach(l => curveDataControl.AddLineControler(mnBlueLineIndex, l.Frame, l.Y));
                mbIfBlueLineOn = true;
            }
            return mbIfBlueLineOn;
        }

        /// <summary>
        /// Puts every visible curve back to the (0,0)–(255,255) line and sends each curve once.
        /// Hidden curves and their saved snapshots are left untouched.
        /// </summary>
        public void ResetLine()
        {
            mbInitMode = true;
            if (mbIfRedLineOn)
            {
                List<int> temp = new List<int>();
                curveDataControl.SetCurrentLine(mnRedLineIndex);
                Line curLine = curveDataControl.GetLine(mnRedLineIndex);
                // The IDs are collected first, and the points are removed in a second pass, so
                // that LineControlerGroup is not changed while it is being enumerated.
                curLine.LineControlerGroup.ForEach(l => temp.Add(l.ID));
                temp.ForEach(i => curveDataControl.RemoveLineControler(i));

                curveDataControl.AddLineControler(mnRedLineIndex, 0, 0);
                curveDataControl.AddLineControler(mnRedLineIndex, 255, 255);

                // mbInitMode blocks the event-driven sends, so the finished two-point curve is
                // sent explicitly here.
                SetPostEffectParamsRedPoints();
            }

            if (mbIfGreenLineOn)
            {
                List<int> temp = new List<int>();
                curveDataControl.SetCurrentLine(mnGreenLineIndex);
                Line curLine = curveDataControl.GetLine(mnGreenLineIndex);
                curLine.LineControlerGroup.ForEach(l => temp.Add(l.ID));
                temp.ForEach(i => curveDataControl.RemoveLineControler(i));

                curveDataControl.AddLineControler(mnGreenLineIndex, 0, 0);
                curveDataControl.AddLineControler(mnGreenLineIndex, 255, 255);

                SetPostEffectParamsGreenPoints();
            }

            if (mbIfBlueLineOn)
            {
                List<int> temp = new List<int>();
                curveDataControl.SetCurrentLine(mnBlueLineIndex);
                Line curLine = curveDataControl.GetLine(mnBlueLineIndex);
                curLine.LineControlerGroup.ForEach(l => temp.Add(l.ID));
                temp.ForEach(i => curveDataControl.RemoveLineControler(i));

                curveDataControl.AddLineControler(mnBlueLineIndex, 0, 0);
                curveDataControl.AddLineControler(mnBlueLineIndex, 255, 255);

                SetPostEffectParamsBluePoints();
            }
            mbInitMode = false;

            AdjustRange();
        }

        /// <summary>
        /// Replaces all three curves with preset number ntype. An index below 0, or at or above the
        /// preset count, returns before anything is changed.
        /// </summary>
        public void LoadFromType(int ntype)
        {
            KPostRenderParam param = new KPostRenderParam();
            int nCount =  CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_StypeCount).nValue;
            if (ntype < 0  || ntype >= nCount)
            {
                return;
            }

            mbInitMode = true;
            // Every line is cleared and three empty lines are re-added, so all colors become
            // visible again and any earlier indices are no longer valid.
            curveDataControl.ClearLine();
            mnRedLineIndex = curveDataControl.AddLine(true);
            mnGreenLineIndex = curveDataControl.AddLine(true);
            mnBlueLineIndex = curveDataControl.AddLine(true);
            mbIfRedLineOn = mbIfGreenLineOn = mbIfBlueLineOn = true;
            // nValue selects the preset for all six queries. Only the pointer changes between
            // calls.
            param.nValue = ntype;

            // The first query for each color writes a single 4-byte int point count into this
            // buffer.
            IntPtr pnat = Marshal.AllocHGlobal(4);
            param.pointer = pnat;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_RedSplinePointNum, param);
            int[] nArray = new int[1];
            Marshal.Copy(pnat, nArray, 0, 1);
            Marshal.FreeHGlobal(pnat);

            // The second query fills count × 2 floats of 4 bytes each, as interleaved x,y pairs.
            // For example, 3 points need a 24-byte buffer holding 6 floats.
            pnat = Marshal.AllocHGlobal(nArray[0] * 2 * 4);
            param.pointer = pnat;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_RedSplinePoints, param);
            float[] fArray = new float[nArray[0] * 2];
            Marshal.Copy(pnat, fArray, 0, nArray[0] * 2);
            Marshal.FreeHGlobal(pnat);
            for (int i = 0; i < nArray[0]; i++)
            {
                // x is scaled to an integer frame. The added 0.01 keeps a value just under a whole
                // number from truncating one step too low; for example, 1.0 gives 255.01 and
                // becomes 255, and 0.5 gives 127.51 and becomes 127. y stays a float scaled to
                // 0–255.
                curveDataControl.AddLineControler(mnRedLineIndex, (int)(255 * fArray[i * 2] + 0.01), 255 * fArray[i * 2 + 1]);
            }

            pnat = Marshal.AllocHGlobal(4);
            param.pointer = pnat;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_GreenSplinePointNum, param);
            // nArray is reused, and this call overwrites it with the green point count.
            Marshal.Copy(pnat, nArray, 0, 1);
            Marshal.FreeHGlobal(pnat);

            pnat = Marshal.AllocHGlobal(nArray[0] * 2 * 4);
            param.pointer = pnat;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_GreenSplinePoints, param);
            fArray = new float[nArray[0] * 2];
            Marshal.Copy(pnat, fArray, 0, nArray[0] * 2);
            Marshal.FreeHGlobal(pnat);
            for (int i = 0; i < nArray[0]; i++)
            {
                curveDataControl.AddLineControler(mnGreenLineIndex, (int)(255 * fArray[i * 2] + 0.01), 255 * fArray[i * 2 + 1]);
            }

            pnat = Marshal.AllocHGlobal(4);
            param.pointer = pnat;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_BlueSplinePointNum, param);
            // nArray now receives the blue point count.
            Marshal.Copy(pnat, nArray, 0, 1);
            Marshal.FreeHGlobal(pnat);

            pnat = Marshal.AllocHGlobal(nArray[0] * 2 * 4);
            param.pointer = pnat;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_BlueSplinePoints, param);
            fArray = new float[nArray[0] * 2];
            Marshal.Copy(pnat, fArray, 0, nArray[0] * 2);
            Marshal.FreeHGlobal(pnat);
            for (int i = 0; i < nArray[0]; i++)
            {
                curveDataControl.AddLineControler(mnBlueLineIndex, (int)(255 * fArray[i * 2] + 0.01), 255 * fArray[i * 2 + 1]);
            }
            mbInitMode = false;
        }

        /// <summary>
        /// Sends the red curve's points. A line with fewer than two points sends nothing. Each
        /// point becomes an interleaved pair divided by 255; for example, (255,128) becomes 1.0 and
        /// about 0.502.
        /// </summary>
        void SetPostEffectParamsRedPoints()
        {
            Line curLine = curveDataControl.GetLine(mnRedLineIndex);
            if (curLine.LineControlerGroup.Count < 2)
            {
                return;
            }
            float[] fParams = new float[2 * curLine.LineControlerGroup.Count];
            for (int i = 0; i < curLine.LineControlerGroup.Count; i++)
            {
                fParams[i * 2] = 1.0f / 255.0f * curLine.LineControlerGroup[i].Frame;
                fParams[i * 2 + 1] = 1.0f / 255.0f * (float)curLine.LineControlerGroup[i].Y;
            }
            // The buffer size is 4 bytes per float times the array length, which is twice the
            // point count.
            int nLen = Marshal.SizeOf(fParams[0]) * fParams.Length;
            IntPtr pnt = Marshal.AllocHGlobal(nLen);
            Marshal.Copy(fParams, 0, pnt, fParams.Length);

            KPostRenderParam curParam = new KPostRenderParam();
            // nValue carries the number of points, not the number of floats.
            curParam.nValue = curLine.LineControlerGroup.Count;
            curParam.pointer = pnt;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_ActiveCurveRedPoints, curParam);
            // The unmanaged buffer is released as soon as SetPostRenderParam returns.
            Marshal.FreeHGlobal(pnt);
        }

        /// <summary>
        /// Works the same way as SetPostEffectParamsRedPoints, but for the green curve and its own
        /// parameter type.
        /// </summary>
        void SetPostEffectParamsGreenPoints()
        {
            Line curLine = curveDataControl.GetLine(mnGreenLineIndex);
            if (curLine.LineControlerGroup.Count < 2)
            {
                return;
            }
            float[] fParams = new float[2 * curLine.LineControlerGroup.Count];
            for (int i = 0; i < curLine.LineControlerGroup.Count; i++)
            {
                fParams[i * 2] = 1.0f / 255.0f * curLine.LineControlerGroup[i].Frame;
                fParams[i * 2 + 1] = 1.0f / 255.0f * (float)curLine.LineControlerGroup[i].Y;
            }
            int nLen = Marshal.SizeOf(fParams[0]) * fParams.Length;
            IntPtr pnt = Marshal.AllocHGlobal(nLen);
            Marshal.Copy(fParams, 0, pnt, fParams.Length);
            KPostRenderParam curParam = new KPostRenderParam();
            curParam.nValue = curLine.LineControlerGroup.Count;
            curParam.pointer = pnt;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_ActiveCurveGreenPoints, curParam);
            Marshal.FreeHGlobal(pnt);
        }

        /// <summary>
        /// Works the same way as SetPostEffectParamsRedPoints, but for the blue curve and its own
        /// parameter type.
        /// </summary>
        void SetPostEffectParamsBluePoints()
        {
            Line curLine = curveDataControl.GetLine(mnBlueLineIndex);
            if (curLine.LineControlerGroup.Count < 2)
            {
                return;
            }
            float[] fParams = new float[2 * curLine.LineControlerGroup.Count];
            for (int i = 0; i < curLine.LineControlerGroup.Count; i++)
            {
                fParams[i * 2] = 1.0f / 255.0f * curLine.LineControlerGroup[i].Frame;
                fParams[i * 2 + 1] = 1.0f / 255.0f * (float)curLine.LineControlerGroup[i].Y;
            }
            int nLen = Marshal.SizeOf(fParams[0]) * fParams.Length;
            IntPtr pnt = Marshal.AllocHGlobal(nLen);
            Marshal.Copy(fParams, 0, pnt, fParams.Length);
            KPostRenderParam curParam = new KPostRenderParam();
            curParam.nValue = curLine.LineControlerGroup.Count;
            curParam.pointer = pnt;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_ActiveCurveBluePoints, curParam);
            Marshal.FreeHGlobal(pnt);
        }

        /// <summary>
        /// Maps a line ID to its color and sends that curve. The on-flag check keeps a hidden
        /// color's stale index from matching. The method returns after the first match.
        /// </summary>
        void LineChanged(int id)
        {
            if (id == mnRedLineIndex && mbIfRedLineOn)
            {
                SetPostEffectParamsRedPoints();
                return;
            }
            if (id == mnGreenLineIndex && mbIfGreenLineOn)
            {
                SetPostEffectParamsGreenPoints();
                return;
            }
            if (id == mnBlueLineIndex && mbIfBlueLineOn)
            {
                SetPostEffectParamsBluePoints();
                return;
            }
        }

        /// <summary>
        /// Runs after the user changes a point. Skipped while mbInitMode is set; otherwise the ID
        /// of the line that owns the changed point selects which curve to resend.
        /// </summary>
        void OnControlChanged(object sender, LineControlerEventArgs e)
        {
            if (mbInitMode)
            {
                return;
            }
            int id = e.CurrentLineControler.Line.ID;
            LineChanged(id);
        }
    }
}
