/*
 * Launches an external model editor process on a model file resolved against the editor root, and
 * shows any launch failure in a message box instead of letting it propagate.
 */
using System;
using System.IO;
using System.Windows;


namespace MovieEditor
{
    class EditorHelper
    {
        public static void OpenModelInModelEditor(string strModelFile)
        {
            try
            {
                string strQuery = "";

                string strPath = EditorLayer.StartupPath;

                string strModelPath = Path.Combine(EditorLayer.RootDir, strModelFile);
                string strExeFile = Path.Combine(strPath, @"..\QModelEditor\QModelEditorX64.exe");

                // The path is quoted so that spaces in it survive argument splitting.
                strQuery = "/o \"" + strModelPath + "\"";

                System.Diagnostics.Process.Start(strExeFile, strQuery);

            }
            catch(System.Exception e)
            {
                MessageBox.Show(e.Message);
            }

            
        }
    }
}
