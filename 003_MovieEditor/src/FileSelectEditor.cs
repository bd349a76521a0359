/*
 * Wraps a single-file open dialog that has a fixed filter and start folder, and keeps the chosen
 * path for the caller to read after ShowDialog returns true.
 */
using System.Windows.Forms;

namespace MovieEditor
{
    public class FileSelectEditor
    {
        public string FileName
        {
            get
            {
                return m_FileName;
            }
        }

        /// <summary>
        /// Set only on success, so a later cancelled call leaves the previously chosen path in
        /// place.
        /// </summary>
        string m_FileName = "";
        string m_Filter = "";
        string m_InitialDirectory = "";

        public FileSelectEditor(string Filter, string InitialDirectory)
        {
            m_Filter = Filter;
            m_InitialDirectory = InitialDirectory;
        }

        public bool ShowDialog()
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = m_Filter;
                openFileDialog1.Multiselect = false;
                openFileDialog1.InitialDirectory = m_InitialDirectory;
                openFileDialog1.FileName = "";
                // RestoreDirectory restores the process's current directory after the dialog
                // closes.
                openFileDialog1.RestoreDirectory = true;

                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // An OK result that carries an empty file name is still reported as failure.
                if (openFileDialog1.FileName == "")
                {
                    return false;
                }

                m_FileName = openFileDialog1.FileName;
            }

            return true;
        }
    }    
}
