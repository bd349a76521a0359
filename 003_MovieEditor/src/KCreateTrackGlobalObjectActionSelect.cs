/*
 * Shows a small form listing two global track types and reports which one the user double-clicked.
 * The constructor fills the list with items whose Tag holds an EnumActionType; the double-click
 * handler copies the selected item's Tag into m_ActionType and closes the form, and the caller
 * then reads SelectActionType.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace MovieEditor
{
    /// <summary>
    /// 选择要创建的全局轨迹类型。
    /// </summary>
    public partial class KCreateTrackGlobalObjectActionSelect : Office2007Form
    {
        public EnumActionType SelectActionType
        {
            get { return m_ActionType; }
        }

        /// <summary>
        /// Stays EAT_GlobalSFX if the form is closed without a double-click on an item.
        /// </summary>
        private EnumActionType m_ActionType = EnumActionType.EAT_GlobalSFX;

        public KCreateTrackGlobalObjectActionSelect()
        {
            InitializeComponent();

            ListViewItem itemSFX = new ListViewItem();
            itemSFX.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "特效轨迹" : "SFX Track";
            // Name is the same fixed string in both UI cultures; only Text changes with the
            // culture.
            itemSFX.Name = "特效轨迹";
            itemSFX.Tag = EnumActionType.EAT_GlobalSFX;
            listViewEx1.Items.Add(itemSFX);

            ListViewItem itemBlur = new ListViewItem();
            itemBlur.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "径向模糊轨迹" : "Blur Track";
            itemBlur.Name = "径向模糊轨迹";
            itemBlur.Tag = EnumActionType.EAT_TrackBlur;
            listViewEx1.Items.Add(itemBlur);
        }

        private void listViewEx1_DoubleClick(object sender, EventArgs e)
        {
            // The cast works because every item added in the constructor carries an EnumActionType
            // in its Tag.
            m_ActionType = (EnumActionType)listViewEx1.SelectedItems[0].Tag;
            Close();
        }
    }

}
