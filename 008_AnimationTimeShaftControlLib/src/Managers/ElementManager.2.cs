/*
 * Hands out increasing integer IDs for player groups, sequence groups, sequences, nodes and frame
 * controllers, and saves or restores those counters as a dictionary so a reloaded timeline keeps
 * counting from where it stopped. The static helpers turn a node's BaseWidth, CopyWidth and
 * control sizes into the widths, heights and rectangles used to draw its base and copies, using 24
 * as the row height when a control has not been measured yet. Other helpers build and cache
 * FormattedText for labels and convert an x offset into a frame number using the grid spacing.
 * SetData should run before new IDs are issued after a load; otherwise the counters start from
 * zero and hand out IDs from 1 again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Managers
{
    /// <summary>
    /// 动画元素管理器
    /// </summary>
    class ElementManager
    {
        /// <summary>
        ///播放组元素ID 索引
        /// </summary>
        private int playerGroupElementIDIndex;

        /// <summary>
        ///序列组元素ID 索引
        /// </summary>
        private int sequenceGroupElementIDIndex;

        /// <summary>
        ///序列元素ID 索引
        /// </summary>
        private int sequenceElementIDIndex;

        /// <summary>
        ///节点元素ID 索引
        /// </summary>
        private int nodeElementIDIndex;

        /// <summary>
        /// Counter behind GetFrameControlerID; unlike the other four, SetData treats its key as
        /// optional.
        /// </summary>
        private int frameControlerIDIndex;

        /// <summary>
        /// 获取序列数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> GetData()
        {
            // The keys here must match those read back in SetData; each counter is stored as a
            // boxed int.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["playerGroupElementIDIndex"] = playerGroupElementIDIndex;
            data["sequenceGroupElementIDIndex"] = sequenceGroupElementIDIndex;
            data["sequenceElementIDIndex"] = sequenceElementIDIndex;
            data["nodeElementIDIndex"] = nodeElementIDIndex;
            data["frameControlerIDIndex"] = frameControlerIDIndex;
            return data;
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="data"></param>
        public void SetData(Dictionary<string, object> data)
        {
            // The first four keys are required: a missing key throws KeyNotFoundException, and the
            // unboxing cast throws InvalidCastException if the stored object is not exactly an
            // int, such as a long.
            playerGroupElementIDIndex = (int)data["playerGroupElementIDIndex"];
            sequenceGroupElementIDIndex = (int)data["sequenceGroupElementIDIndex"];
            sequenceElementIDIndex = (int)data["sequenceElementIDIndex"];
            nodeElementIDIndex = (int)data["nodeElementIDIndex"];
            // If this key is absent, the current frame controller counter keeps its value.
            if (data.ContainsKey("frameControlerIDIndex"))
            {
                frameControlerIDIndex = (int)data["frameControlerIDIndex"];
            }
        }

        /// <summary>
        /// 获取播放组元素ID
        /// </summary>
        /// <returns></returns>
        public int GetPlayerGroupElementID()
        {
            // The counter is incremented before it is returned, so the first ID from a zero
            // counter is 1 and the stored value is always the last ID issued, which is what
            // GetData saves.
            playerGroupElementIDIndex = playerGroupElementIDIndex + 1;
            return playerGroupElementIDIndex;
        }

        /// <summary>
        /// 获取序列组元素ID
        /// </summary>
        /// <returns></returns>
        public int GetSequenceGroupElementID()
        {
            sequenceGroupElementIDIndex = sequenceGroupElementIDIndex + 1;
            return sequenceGroupElementIDIndex;
        }

        /// <summary>
        /// 获取序列元素ID
        /// </summary>
        /// <returns></returns>
        public int GetSequenceElementID()
        {
            sequenceElementIDIndex = sequenceElementIDIndex + 1;
            return sequenceElementIDIndex;
        }

        /// <summary>
        /// 获取节点元素ID
        /// </summary>
        /// <returns></returns>
        public int GetNodeElementID()
        {
            nodeElementIDIndex = nodeElementIDIndex + 1;
            return nodeElementIDIndex;
        }

        public int GetFrameControlerID()
        {
            frameControlerIDIndex = frameControlerIDIndex + 1;
            return frameControlerIDIndex;
        }

        /// <summary>
        /// 获取节点基础控件长度
        /// </summary>
        /// <param name="nodeElement">节点元素</param>
        /// <returns></returns>
        public static double GetNodeBaseControlBaseRectWidth(NodeElement nodeElement)
        {
            // One border is always removed; a second is removed only when there are no copies.
            // With BaseWidth 100 and BorderWidth 1 this gives 98 without copies and 99 with
            // copies, where the copy rectangle begins at 99.
            double baseWidth = nodeElement.BaseWidth - GraphSetting.BorderWidth;
            if (nodeElement.CopyWidth == 0)
            {
                baseWidth = baseWidth - GraphSetting.BorderWidth;
            }
            return baseWidth;
        }

        /// <summary>
        /// 获取关键帧所在面板的高度
        /// </summary>
        /// <param name="sequenceElement"></param>
        /// <returns></returns>
        public static double GetNodeCanvasHeight(SequenceElement sequenceElement)
        {
            // ActualHeight stays 0 until WPF has laid out the canvas, so 24, the row height used
            // in GetHeight, stands in until then.
            if (sequenceElement.CurrentSequenceControl.NodeCanvas.ActualHeight == 0)
            {
                return 24;
            }
            else
            {
                return sequenceElement.CurrentSequenceControl.NodeCanvas.ActualHeight;
            }
        }


        /// <summary>
        /// 获取节点基础控件长度
        /// </summary>
        /// <param name="nodeElement">节点元素</param>
        /// <returns></returns>
        public static double GetNodeBaseControlWidth(NodeElement nodeElement)
        {
            // Both left and right borders are removed: Width 100 with BorderWidth 1 gives 98.
            double width = nodeElement.Width - 2 * GraphSetting.BorderWidth;
            return width;
        }

        /// <summary>
        /// 获取节点基础控件高度
        /// </summary>
        /// <param name="nodeElement">节点元素</param>
        /// <returns></returns>
        public static double GetNodeBaseControlHeight(NodeElement nodeElement)
        {
            // Height is NaN when it was never set explicitly. In that case the result is 24 minus
            // a single border, whereas a set Height loses two borders (Height 30, BorderWidth 1
            // gives 28).
            if (double.IsNaN(nodeElement.CurrentNodeControl.Height) || nodeElement.CurrentNodeControl.Height == 0)
            {
                return 24 - GraphSetting.BorderWidth;
            }
            double height = nodeElement.CurrentNodeControl.Height - 2 * GraphSetting.BorderWidth;
            return height;
        }

        /// <summary>
        /// 获取节点基础控件矩形
        /// </summary>
        /// <param name="nodeElement"></param>
        /// <returns></returns>
        internal static Rect GetNodeBaseControlBaseRect(NodeElement nodeElement)
        {
            double x = 0;
            double y = 0;
            // The base rectangle sits at the control's top-left corner and takes its width from
            // GetNodeBaseControlBaseRectWidth.
            double width = GetNodeBaseControlBaseRectWidth(nodeElement);
            // ActualHeight comes from the last layout pass and is 0 before the control has been
            // measured.
            double height = nodeElement.CurrentNodeControl.CurrentNodeBaseControl.ActualHeight;
            Rect rect = new Rect(x, y, width, height);
            return rect;
        }

        /// <summary>
        /// 获取节点基础控件复制体矩形
        /// </summary>
        /// <param name="nodeElement"></param>
        /// <returns></returns>
        internal static Rect GetNodeBaseControlCopyRect(NodeElement nodeElement)
        {
            //矩形框的x坐标
            double x = nodeElement.BaseWidth - GraphSetting.BorderWidth;
            //矩形框的y坐标
            double y = 0;
            //矩形框的宽度
            double width = nodeElement.CopyWidth - GraphSetting.BorderWidth;
            // The copy rectangle starts at BaseWidth minus one border, right where the base
            // rectangle ends. With no copies, CopyWidth 0 gives a negative width, and the Rect
            // constructor throws ArgumentException on negative sizes, so both sizes are clamped to
            // 0.
            if (width < 0)
            {
                width = 0;
            }

            double height = nodeElement.CurrentNodeControl.CurrentNodeBaseControl.ActualHeight;
            if (height < 0)
            {
                height = 0;
            }

            Rect rect = new Rect(x, y, width, height);
            return rect;
        }

        /// <summary>
        /// 获取节点已复制的份数
        /// </summary>
        /// <param name="nodeElement"></param>
        /// <returns></returns>
        public static int GetCopyCount(NodeElement nodeElement)
        {
            // The division truncates: CopyWidth 250 and BaseWidth 100 give 2 whole copies.
            int count = (int)(nodeElement.CopyWidth / nodeElement.BaseWidth);
            return count;
        }


        /// <summary>
        /// The drag offset is spread over the base and each copy (CopyCount + 1 parts), and
        /// resizing is allowed only if each part moves by at least one grid step. Offset -30 with
        /// CopyCount 2 and grid 10 gives 10, which is allowed; offset 25 gives about 8.3, which is
        /// not.
        /// </summary>
        public static bool CanResize(NodeElement nodeElement, double resizeOffset)
        {
            resizeOffset = Math.Abs(resizeOffset);
            int count = nodeElement.CopyCount + 1;
            double offset = resizeOffset / count;
            double gridXOffset = Helper.GetGridXOffset(nodeElement.CurrentGraphManager);
            return offset >= gridXOffset;
        }

        /// <summary>
        /// 获取关键帧的高度
        /// </summary>
        /// <param name="sequenceElement"></param>
        /// <returns></returns>
        public static double GetHeight(SequenceElement sequenceElement)
        {
            // One 24-unit row for the sequence itself, plus 24 for each node when parameters are
            // shown: NodeCount 3 gives 96.
            double height = 24;

            if (sequenceElement.ParameterVisible)
            {
                height = height + sequenceElement.NodeCount * 24;
            }

            return height;
        }

        /// <summary>
        /// 节点数值格式化的文字
        /// </summary>
        private static Dictionary<int, FormattedText> nodeValueFormattedTextData = new Dictionary<int, FormattedText>();

        /// <summary>
        /// 获取节点数值格式化的文字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static FormattedText GetNodeValueFormattedText(int value)
        {
            //如果存在数值则直接返回
            if (nodeValueFormattedTextData.ContainsKey(value))
            {
                // The cache is static and shared by every manager, and entries are never removed.
                // An entry keeps the typeface, size and brush that GraphSetting had when it was
                // first created.
                return nodeValueFormattedTextData[value];
            }
            var formattedText = new FormattedText(value.ToString(), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, GraphSetting.TextTypeFace, GraphSetting.ElementTextSize, GraphSetting.ElementTextBrush);
            nodeValueFormattedTextData[value] = formattedText;
            return formattedText;
        }

        /// <summary>
        /// Uses the default element brush; unlike numeric labels, these texts are not cached.
        /// </summary>
        public static FormattedText GetElementFormattedText(string content)
        {
            return GetElementFormattedText(content, GraphSetting.ElementTextBrush);
        }

        public static FormattedText GetElementFormattedText(string content, Brush textBrush)
        {
            // A new FormattedText is built on every call, since arbitrary strings are not cached.
            var formattedText = new FormattedText(content, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, GraphSetting.TextTypeFace, GraphSetting.ElementTextSize, textBrush);
            return formattedText;
        }

        /// <summary>
        /// 根据偏移量获取关键帧的值
        /// </summary>
        /// <param name="graphManager">图形管理器</param>
        /// <param name="offset">X轴的偏移量</param>
        /// <returns>关键帧的值</returns>
        public static int GetFrameValue(GraphManager graphManager, double offset)
        {
            // The pixel offset is divided by the grid spacing and rounded to the nearest frame:
            // offset 37 with grid 10 gives 3.7, then 4. Math.Round rounds halves to even by
            // default, so offset 25 gives 2.5, then 2.
            double gridXOffset = Helper.GetGridXOffset(graphManager);
            double value = offset / gridXOffset;
            double round = Math.Round(value);
            int intValue = (int)round;
            return intValue;
        }
    }
}
