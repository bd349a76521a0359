/*
 * Wraps a single-file open dialog using the filter and start folder passed to the constructor.
 * ShowDialog returns true and stores the path in FileName only when the user confirms with OK and
 * a non-empty name. Otherwise FileName keeps its earlier value, which is empty before any success.
 */
using System.Windows.Forms;
namespace MovieEditor
{
    /// <summary>
    /// 文件选择器的包装类
    /// </summary>
    public class FileSelectEditor
    {
        private string m_FileName = "";
        public string FileName
        {
            get { return m_FileName; }
        }
        private string m_Filter = "";
        private string m_InitialDirectory = "";
        public FileSelectEditor(string Filter, string InitialDirectory)
        {
            m_Filter = Filter;
            m_InitialDirectory = InitialDirectory;
        }

        public bool ShowDialog()
        {
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.Filter = m_Filter;
            openfiledialog.Multiselect = false;
            openfiledialog.InitialDirectory = m_InitialDirectory;
            openfiledialog.FileName = "";
            // Cancel, or any result other than OK, returns false without touching m_FileName.
            if (openfiledialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            if (openfiledialog.FileName == "")
            {
                return false;
            }
            m_FileName = openfiledialog.FileName;
            return true;
        }
    }
}
