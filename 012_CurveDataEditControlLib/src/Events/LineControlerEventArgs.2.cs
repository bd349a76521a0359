/*
 * Event arguments that carry the line controller an event concerns; the reference is fixed at
 * construction and exposed read-only.
 */
using System;

namespace CurveDataEditControlLib.Events
{
    /// <summary>
    /// 曲线线段操作事件参数类。
    /// </summary>
    public class LineControlerEventArgs : EventArgs
    {
        /// <summary>
        /// 当前曲线线段引用。
        /// </summary>
        readonly Elements.LineControler currentLineControler;

        /// <summary>
        /// 初始化一个曲线线段操作事件参数类实例。
        /// </summary>
        /// <param name="lineControler">当前曲线线段引用。</param>
        public LineControlerEventArgs(Elements.LineControler lineControler)
        {
            currentLineControler = lineControler;
        }

        /// <summary>
        /// 当前曲线线段引用。
        /// </summary>
        public Elements.LineControler CurrentLineControler
        {
            get { return currentLineControler; }
        }
    }
}
