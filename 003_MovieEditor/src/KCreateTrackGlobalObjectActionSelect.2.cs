/*
 * Dialog listing the two global track kinds, SFX and radial blur, and reporting which one the user
 * double-clicks. The constructor fills the list and each item carries its EnumActionType in Tag.
 * The double-click handler copies that Tag into m_ActionType and closes the form, after which
 * callers read SelectActionType.
 */
using System;
using System.Windows.Forms;
using MovieEditor.ResourceExplorer.Controls;

namespace MovieEditor
{
    public partial class KCreateTrackGlobalObjectActionSelect : DevComponents.DotNetBar.Office2007Form
    {
        public KCreateTrackGlobalObjectActionSelect()
        {
            InitializeComponent();

            ListViewItem item = new ListViewItem();
            item.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "特效轨迹" : "SFX Track";
            item.Name = "特效轨迹";
            item.Tag = EnumActionType.EAT_GlobalSFX;
            listViewEx1.Items.Add(item);

            item = new ListViewItem();
            item.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "径向模糊轨迹" : "Blur Track";
            item.Name = "径向模糊轨迹";
            item.Tag = EnumActionType.EAT_TrackBlur;
            listViewEx1.Items.Add(item);
            
        }
        /// <summary>
        /// Stays EAT_GlobalSFX if the form is closed without double-clicking an item.
        /// </summary>
        private EnumActionType m_ActionType = EnumActionType.EAT_GlobalSFX;
        public EnumActionType SelectActionType
        {
            get
            {
                return m_ActionType;
            }
        }

        private void listViewEx1_DoubleClick(object sender, EventArgs e)
        {
            m_ActionType = (EnumActionType)listViewEx1.SelectedItems[0].Tag;
            this.Close();
        }
    }
}
