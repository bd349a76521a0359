using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Managers
{
    // Element manager
    class ElementManager
    {
        #region Member variables

        /// <summary>
        /// Each counter holds the last ID handed out. The getters pre-increment, so a fresh manager
        /// issues 1 first and never returns 0.
        /// </summary>
        private int playerGroupElementIDIndex;
        private int sequenceGroupElementIDIndex;
        private int sequenceElementIDIndex;
        private int nodeElementIDIndex;
        private int frameControlerIDIndex;

        // Some cached data, including node values, node name rendering data, etc.
        // Node value rendering data cache
        private static Dictionary<int, FormattedText> nodeValueFormattedTextDic = new Dictionary<int, FormattedText>();

        // Node text rendering data cache
        private static Dictionary<string, FormattedText> nodeTextFormattedTextDic = new Dictionary<string, FormattedText>();
        #endregion

        #region data persistence

        // Get data for persistence
        public Dictionary<string, object> GetData()
        {
            // The keys must match the ones SetData reads.
            return new Dictionary<string, object>()
            {
                {"playerGroupElementIDIndex", playerGroupElementIDIndex},
                {"sequenceGroupElementIDIndex", sequenceGroupElementIDIndex},
                {"sequenceElementIDIndex", sequenceElementIDIndex},
                {"nodeElementIDIndex", nodeElementIDIndex},
                {"frameControlerIDIndex", frameControlerIDIndex}
            };
        }

        // Set Persistent Data
        public void SetData(Dictionary<string, object> data)
        {
            // These four keys are required. A missing key throws KeyNotFoundException, and a value
            // that is not a boxed int throws InvalidCastException.
            this.playerGroupElementIDIndex = (int)data["playerGroupElementIDIndex"];
            this.sequenceGroupElementIDIndex = (int)data["sequenceGroupElementIDIndex"];
            this.sequenceElementIDIndex = (int)data["sequenceElementIDIndex"];
            this.nodeElementIDIndex = (int)data["nodeElementIDIndex"];

            // This key is optional. When it is absent, the frame controller counter keeps its
            // current value.
            if (data.ContainsKey("frameControlerIDIndex"))
            {
                this.frameControlerIDIndex = (int)data["frameControlerIDIndex"];
            }
        }
        #endregion

        #region ID exposed externally
        // Get PlayerGroup ID
        public int GetPlayerGroupElementID()
        {
            playerGroupElementIDIndex++;
            return playerGroupElementIDIndex;
        }

        // Get the SequenceGroup ID
        public int GetSequenceGroupElementID()
        {
            sequenceGroupElementIDIndex++;
            return sequenceGroupElementIDIndex;
        }

        // Get the Sequence ID
        public int GetSequenceElementID()
        {
            sequenceElementIDIndex++;
            return sequenceElementIDIndex;
        }

        // Get the Node ID
        public int GetNodeElementID()
        {
            nodeElementIDIndex++;
            return nodeElementIDIndex;
        }

        // Get the FrameControler ID
        public int GetFrameControlerID()
        {
            frameControlerIDIndex++;
            return frameControlerIDIndex;
        }
        #endregion

        #region Get some data

        // Get width from node element basecontrol component
        public static double GetNodeBaseControlBaseRectWidth(NodeElement nodeElement)
        {
            // For example, BaseWidth 20 gives 19 with copies and 18 when CopyWidth is 0.
            double baseRectWidth = nodeElement.BaseWidth - 1;
            if (nodeElement.CopyWidth == 0)
            {
                baseRectWidth--;
            }

            return baseRectWidth;
        }

        // Get Node Canvas Height
        public static double GetNodeCanvasHeight(SequenceElement sequenceElement)
        {
            // ActualHeight stays 0 until the first layout pass, so the default height is used
            // until then.
            if (sequenceElement.CurrentSequenceControl.NodeCanvas.ActualHeight == 0)
            {
                return GraphSetting.NodeCanvasDefaultHeight;
            }

            return sequenceElement.CurrentSequenceControl.NodeCanvas.ActualHeight;
        }

        // Get the width of the NodeElement
        public static double GetNodeBaseControlWidth(NodeElement nodeElement)
        {
            return nodeElement.Width - 2;
        }

        // Get the height of the NodeElement
        public static double GetNodeBaseControlHeight(NodeElement nodeElement)
        {
            // Height is NaN when it was never set explicitly.
            if (double.IsNaN(nodeElement.CurrentNodeControl.Height) || nodeElement.CurrentNodeControl.Height == 0)
            {
                return 23;
            }

            return nodeElement.CurrentNodeControl.Height - 2;
        }

        // Get the rectangle corresponding to NodeElement
        internal static Rect GetNodeBaseControlBaseRect(NodeElement nodeElement)
        {
            double rectWidth = GetNodeBaseControlBaseRectWidth(nodeElement);

            double rectHeight = nodeElement.CurrentNodeControl.CurrentNodeBaseControl.ActualHeight;

            return new Rect(0, 0, rectWidth, rectHeight);
        }

        // Get the rectangle of the copy node
        internal static Rect GetNodeBaseControlCopyRect(NodeElement nodeElement)
        {
            // The copy rect starts at BaseWidth - 1, which is where the base rect ends.
            double rectX = nodeElement.BaseWidth - 1;
            double rectY = 0;

            // Without copies CopyWidth 0 gives -1. The Rect constructor throws ArgumentException
            // on a negative width or height, so both are clamped to 0.
            double rectWidth = nodeElement.CopyWidth - 1;
            if (rectWidth < 0)
            {
                rectWidth = 0;
            }


            double rectHeight = nodeElement.CurrentNodeControl.CurrentNodeBaseControl.ActualHeight;
            if (rectHeight < 0)
            {
                rectHeight = 0;
            }

            return new Rect(rectX, rectY, rectWidth, rectHeight);
        }

        // Get how many copy nodes exist
        public static int GetCopyCount(NodeElement nodeElement)
        {
            // The division truncates: CopyWidth 50 with BaseWidth 20 gives 2.
            return (int)(nodeElement.CopyWidth / nodeElement.BaseWidth);
        }

        // Confirm whether you can stretch
        public static bool CanResize(NodeElement nodeElement, double resizeOffset)
        {
            // The sign is dropped, so growing and shrinking are tested alike. The offset is spread
            // over the base frame plus every copy, and each share must cover at least one grid
            // step. For example, offset 25 with CopyCount 1 gives 12.5, which is at least grid 10,
            // so resizing is allowed.
            resizeOffset = Math.Abs(resizeOffset);
            int frameCount = nodeElement.CopyCount + 1;

            double offset = resizeOffset / frameCount;
            double gridXOffset = Helper.GetGridXOffset(nodeElement.CurrentGraphManager);

            return offset >= gridXOffset;
        }

        // Get SequenceElement height
        public static double GetHeight(SequenceElement sequenceElement)
        {
            double height = GraphSetting.NodeCanvasDefaultHeight;

            // When the parameter display is off, the height is not increased.
            if (sequenceElement.ParameterVisible == false)
            {
                return height;
            }

            // There is one default-height row plus one per node. For example, NodeCount 3 gives
            // four times the default height.
            height += sequenceElement.NodeCount * GraphSetting.NodeCanvasDefaultHeight;
            return height;
        }
        #endregion

        #region Create Some FormattedText

        // According to the frame number registered in the NodeElement, create a rendering data corresponding to the frame number text
        public static FormattedText GetNodeValueFormattedText(int value)
        {
            // The cache is static, shared by all managers and never evicted, so it grows with each
            // distinct value.
            if (nodeValueFormattedTextDic.ContainsKey(value))
            {
                return nodeValueFormattedTextDic[value];
            }

            FormattedText formattedText = new FormattedText(value.ToString(), CultureInfo.CurrentCulture, FlowDirection.LeftToRight, GraphSetting.TextTypeFace, 10, GraphSetting.ElementTextBrush);

            nodeValueFormattedTextDic[value] = formattedText;
            return formattedText;
        }

        // Get the element's render data content
        public static FormattedText GetElementFormattedText(string content)
        {
            return GetElementFormattedText(content, GraphSetting.ElementTextBrush);
        }

        // Get the element's render data content and brush
        public static FormattedText GetElementFormattedText(string content, Brush textBrush)
        {
            // The brush check is a reference comparison, so only text drawn with that exact brush
            // instance is cached. Any other brush builds a new FormattedText on every call.
            if (textBrush == GraphSetting.ElementTextBrush && nodeTextFormattedTextDic.ContainsKey(content))
            {
                return nodeTextFormattedTextDic[content];
            }

            FormattedText formattedText = new FormattedText(content, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, GraphSetting.TextTypeFace, 10, textBrush);

            if (textBrush == GraphSetting.ElementTextBrush)
            {
                nodeTextFormattedTextDic[content] = formattedText;
            }
            return formattedText;
        }

        // Function: Based on frame displacement, calculate the number of frames that cross the real frame
        // Parameters: offset frame displacement
        // Return: the number of frames
        public static int GetFrameValue(GraphManager graphManager, double offset)
        {
            double scale = Helper.GetGridXOffset(graphManager);

            // Math.Round rounds midpoints to even. For example, with grid step 10, offset 26 gives
            // 3 and offset 25 gives 2.
            return (int)Math.Round(offset / scale);
        }
        #endregion
    }
}
