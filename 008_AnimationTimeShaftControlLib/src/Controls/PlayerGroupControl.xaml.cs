/*
 * Hosts a player group's header and a vertical stack of sequence group controls, and lets the
 * owner add, insert, remove, look up by element ID, and clear those children. The constructor
 * stores the element first, then builds the XAML tree, then runs Init. Init styles the header,
 * sets a 1-unit top and bottom margin and raises the control's Z order. The header height is set
 * to the sequence group default height so the header lines up with a sequence group row. Uninit
 * only drops the element reference and leaves the child controls in place.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Managers;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// 播放器组控件
    /// </summary>
    public partial class PlayerGroupControl : UserControl
    {
        /// <summary>
        /// 播放器组元素
        /// </summary>
        public PlayerGroupElement CurrentPlayerGroupElement { get; private set; }

        /// <summary>
        /// 序列组子控件集
        /// </summary>
        internal IEnumerable<SequenceGroupControl> SequenceGroupControls
        {
            // Cast is lazy and expects every child of the stack panel to be a
            // SequenceGroupControl. Each enumeration walks the live children collection, so it
            // reflects later adds and removes.
            get { return this.sequenceGroupStackPanel.Children.Cast<SequenceGroupControl>(); }
        }

        /// <summary>
        /// 播放器组控件构造函数
        /// </summary>
        /// <param name="playerGroupElement">播放器组元素</param>
        public PlayerGroupControl(PlayerGroupElement playerGroupElement)
        {
            CurrentPlayerGroupElement = playerGroupElement;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // 初始化标题文本块
            Helper.InitTextBlock(this.headerTextBlock);
            InitContextMenu();

            // 设置边缘与层级
            this.Margin = new Thickness(0, 1, 0, 1);
            Panel.SetZIndex(this, 1);

            this.headerStackPanel.Height = GraphSetting.SequenceGroupDefaultHeight;
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitContextMenu()
        {
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        internal void Uninit()
        {
            this.CurrentPlayerGroupElement = null;
        }

        /// <summary>
        /// 更新头部控件
        /// </summary>
        internal void UpdateHeader()
        {
            Helper.UpdateNameTextBlock(this.headerTextBlock, this.CurrentPlayerGroupElement);
        }

        /// <summary>
        /// 添加序列组控件
        /// </summary>
        /// <param name="sequenceGroupControl">序列组控件</param>
        internal void AddSequenceGroupControl(SequenceGroupControl sequenceGroupControl)
        {
            this.sequenceGroupStackPanel.Children.Add(sequenceGroupControl);
        }

        /// <summary>
        /// 移除序列组控件
        /// </summary>
        /// <param name="sequenceGroupControl">序列组控件</param>
        internal void RemoveSequenceGroupControl(SequenceGroupControl sequenceGroupControl)
        {
            this.sequenceGroupStackPanel.Children.Remove(sequenceGroupControl);
        }

        /// <summary>
        /// 插入序列组控件
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="sequenceGroupControl">序列组控件</param>
        internal void InsertSequenceGroupControl(int index, SequenceGroupControl sequenceGroupControl)
        {
            // The index counts positions among the stack panel's children. The WPF children
            // collection rejects an index below 0 or above the current count.
            this.sequenceGroupStackPanel.Children.Insert(index, sequenceGroupControl);
        }

        /// <summary>
        /// 根据ID获取序列组控件
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>序列组控件</returns>
        internal SequenceGroupControl GetSequenceGroupControl(int id, out int controlIndex)
        {
            // Stays -1 when no child matches, alongside the null return.
            controlIndex = -1;

            for (int i = 0; i < this.sequenceGroupStackPanel.Children.Count; i++)
            {
                SequenceGroupControl sequenceGroupControl = this.sequenceGroupStackPanel.Children[i] as SequenceGroupControl;
                // Children that are not SequenceGroupControl are skipped by the as-cast. The scan
                // is linear and the first child whose element ID matches wins, so with duplicate
                // IDs the later ones are never found. Example: children with IDs 4, 7 and 9,
                // searched with id 7, return the second child and index 1.
                if (sequenceGroupControl != null && sequenceGroupControl.CurrentElement.ID == id)
                {
                    controlIndex = i;

                    return sequenceGroupControl;
                }
            }

            return null;
        }

        /// <summary>
        /// 清除序列控件
        /// </summary>
        internal void ClearSequenceGroupControl()
        {
            // 清除序列组堆栈
            this.sequenceGroupStackPanel.Children.Clear();
        }
    }
}
