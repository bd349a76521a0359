/*
 * Builds a subtitle action as a list of typed property values in a modal dialog with two tabs: one
 * for a content subtitle picked from a selection dialog, one for an NPC-name subtitle with image,
 * placement, alpha, rotation and priority. Each create button parses its tab's fields, replaces
 * the shared value list, sets DialogResult to OK and closes, so the caller reads ListValue only
 * after an OK result. If any parse fails, a message box appears and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class KCreateSubTitilesActionPanel : Office2007Form
    {
        /// <summary>
        /// Stays -1 until the content picker returns Yes, so creating content with no selection
        /// writes -1 as the content ID.
        /// </summary>
        int m_ContentID = -1;
        string m_ContentString = "";

        /// <summary>
        /// Filled only by the create button that last succeeded; both create paths clear it first,
        /// so it never mixes the two subtitle types.
        /// </summary>
        List<KValue> m_listValue = new List<KValue>();
        public List<KValue> ListValue { get { return m_listValue; } }

        public KCreateSubTitilesActionPanel()
        {
            InitializeComponent();
        }

        private void button_CreateContent_Click(object sender, EventArgs e)
        {
            try
            {
                string content = textBox_Content.Text;
                // Parsed before Clear, so a non-numeric or empty frame length throws into the
                // catch and leaves the previous list untouched.
                int length = int.Parse(textBox_FrameLength1.Text);
                m_listValue.Clear();
                // The integer frame length is stored as a float, for example "25" becomes 25f.
                m_listValue.AddRange(new KValue[] { 
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_ContentID, m_ContentID),

                    new KValue(EnumPropertyType.EPT_ActionLength, (float)length),
                    new KValue(EnumPropertyType.EPT_Action_Subtitles_Content, content), 
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Type, EnumSubTitlesType.ESTT_Content),
                    });

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("KCreateSubTitilesActionPanel::button_CreateContent_Click :" + ex.Message);
            }
        }

        private void button_CreateNpcName_Click(object sender, EventArgs e)
        {
            try
            {
                // All nine fields are parsed with the current culture before the list is cleared;
                // one bad entry, such as "1.5" in the priority box, aborts the whole build.
                int imageId = int.Parse(textBox_ImageID.Text);
                float x = float.Parse(textBox_X.Text);
                float y = float.Parse(textBox_Y.Text);
                float width = float.Parse(textBox_Width.Text);
                float height = float.Parse(textBox_Height.Text);
                float alpha = float.Parse(textBox_Alpha.Text);
                float Rotation = float.Parse(textBox_Rotation.Text);
                int priority = int.Parse(textBoxX_Priority.Text);

                int length = int.Parse(textBox_FrameLength0.Text);
                m_listValue.Clear();
                m_listValue.AddRange(new KValue[] { 
                    new KValue(EnumPropertyType.EPT_ActionLength, (float)length),
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_ImageID, imageId), 
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_X, x), 
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Y, y), 
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Width, width),
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Height, height),
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Alpha, alpha),
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Rotation, Rotation),
                    new KValue(EnumPropertyType.EPT_Action_Subtitles_Priority, priority),
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Type, EnumSubTitlesType.ESTT_NPCName),
                    });

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("KCreateSubTitilesActionPanel::button_CreateNpcName_Click :" + ex.Message);
            }
        }

        private void button_selectContent_Click(object sender, EventArgs e)
        {

            KSelectSubTitleContent f1 = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_Content);
            // Only a Yes result from the picker counts; any other result keeps the earlier ID and
            // text.
            if (f1.ShowDialog(this) == DialogResult.Yes)
            {
                m_ContentID = f1.m_SelectID;
                m_ContentString = f1.m_SelectString;
                this.textBox_Content.Text = m_ContentString;
            }
          
        }

        private void buttonNPCName_Click(object sender, EventArgs e)
        {
            KSelectSubTitleContent f1 = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_NPCName);
            if (f1.ShowDialog(this) == DialogResult.Yes)
            {
                // Only the image ID box is filled here; the content tab's stored ID and text stay
                // as they were.
                this.textBox_ImageID.Text = f1.m_SelectID.ToString();
            }
        }
    }
}
