using System;
using System.Windows.Forms;
using ResourcePack;

namespace ResourcePackMaker
{
    static class Program
    {
        /// <summary>
        /// Loads the packs (FolderTree.xml and its tables) and the filter beside them, then shows the filter editor.
        /// An argument names another pack folder.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string strPackPath = args.Length > 0 ? args[0] : Application.StartupPath + "\\ResourcePack";
            ResourceHelper.Instance.LoadFromFile(strPackPath);
            KFilter filter = new KFilter();
            filter.Init(strPackPath + "\\Filter.xml");
            Application.EnableVisualStyles();
            Application.Run(new GenerateListForm(filter));
        }
    }
}
