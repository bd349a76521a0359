using System;

namespace CurveDataEditControlLib.Events
{
    /// <summary>
    /// 曲线线段操作事件参数类。
    /// </summary>
    public class LineEventArgs : EventArgs
    {
        /// <summary>
        /// 当前曲线线段引用。
        /// </summary>
        readonly Elements.Line currentLine;

        /// <summary>
        /// 初始化一个曲线线段操作事件参数类实例。
        /// </summary>
        /// <param name="currentLine">当前曲线线段引用。</param>
        public LineEventArgs(Elements.Line currentLine)
        {
            // The line is stored as given, including null.
            this.currentLine = currentLine;
        }

        /// <summary>
        /// 当前曲线线段引用。
        /// </summary>
        public Elements.Line CurrentLine
        {
            get { return currentLine; }
        }
    }
}
