/*
 * Converts a .Movie scene file chosen by the user, over an entered start and end frame range, into
 * a file at the same path with a .kmsc extension through CommandHelper.ConversionOldData. Any
 * failure, including non-numeric frame text, is reported in a message box rather than thrown. The
 * conversion button swaps image-list entries to show normal, pressed and hover states.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class KOldDataConversionPanel : DevComponents.DotNetBar.Office2007Form
    {
        public KOldDataConversionPanel()
        {
            InitializeComponent();
        }

        private void buttonX_SelectOldFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MovieScene (*.Movie)|*.Movie";
            openFileDialog1.Multiselect = false;
            openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            // Clearing the name first makes a cancelled dialog leave it empty, so the check below
            // keeps the previous path.
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }
            this.textBoxX_OldFile.Text = openFileDialog1.FileName;
        }

        private void buttonX_Conversion_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on empty or non-numeric text. The catch below reports this, and
                // the frames are not checked against each other here.
                int nStart = int.Parse(this.textBoxX_StartFrame.Text);
                int nEnd = int.Parse(this.textBox_EndFrame.Text);
                string oldFileName = this.textBoxX_OldFile.Text;
                // For example, "D:\\Scenes\\a.Movie" becomes "D:\\Scenes\\a.kmsc", beside the
                // source file.
                string newFileName = System.IO.Path.ChangeExtension(oldFileName, ".kmsc");
                CommandHelper.ConversionOldData(oldFileName, newFileName, nStart, nEnd);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("KOldDataConversionPanel::ConversionOldData :" + ex.Message);
            }
        }
        private void buttonX_Conversion_MouseMove(object sender, MouseEventArgs e)
        {
            // Index 2 is the mouse-move image, index 1 the mouse-down image and index 0 the normal
            // image, in the order the designer fills imageList1.
            this.buttonX_Conversion.ImageIndex = 2;
        }

        private void buttonX_Conversion_MouseLeave(object sender, EventArgs e)
        {
            this.buttonX_Conversion.ImageIndex = 0;
        }

        private void buttonX_Conversion_MouseDown(object sender, MouseEventArgs e)
        {
            this.buttonX_Conversion.ImageIndex = 1;
        }
    }
}//end File
