// Stand-in: example host of the map editor's plug-ins (007, 014, 016, 018). It loads a plug-in assembly, creates its
// IPlugin, calls SetUp with an IKApp and, once the main window shows, sends the view events that open the plug-in's screens
// (and data events, such as DataChanged, named among them).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppFramework;
using KCommonData;
using ResourcePack;

namespace PluginHost
{
    class KApp : IKApp
    {
        private MainWindow m_MainWindow = new MainWindow();
        private KEventManager m_EventManager = new KEventManager();

        public MainWindow GetMainWindow() { return m_MainWindow; }
        public KEventManager GetEventManager() { return m_EventManager; }
    }

    static class Program
    {
        // The view events that open the plug-ins' screens; each plug-in acts on its own.
        static readonly string[] s_OpenEvents = { "VE_ShowMapSetting", "ShowFrm", "EnumVE_ResourceFrmShow", "OPEN_MAP" };

        /// <summary>PluginHost.exe PLUGIN.dll [VIEW_EVENT|DATA_EVENT ...]</summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PluginHost.exe PLUGIN.dll [VIEW_EVENT|DATA_EVENT ...]");
                return 2;
            }
            Application.EnableVisualStyles();

            // The host's resource catalogue, which the plug-ins read.
            string strResourceDir = Application.StartupPath + "\\ResourcePack";
            if (File.Exists(strResourceDir + "\\FolderTree.xml"))
                ResourceHelper.Instance.LoadFromFile(strResourceDir);

            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            Type pluginType = assembly.GetTypes().First(t => typeof(IPlugin).IsAssignableFrom(t) && !t.IsAbstract);
            IPlugin plugin = (IPlugin)Activator.CreateInstance(pluginType, true);

            KApp app = new KApp();
            if (!plugin.SetUp(app))
            {
                Console.Error.WriteLine(pluginType.FullName + ".SetUp failed");
                return 1;
            }
            Console.WriteLine("Set up " + pluginType.FullName);

            string[] events = args.Length > 1 ? args.Skip(1).ToArray() : s_OpenEvents;
            MainWindow mainWindow = app.GetMainWindow();
            mainWindow.Shown += delegate
            {
                foreach (string strEvent in events)
                {
                    Console.WriteLine("Send " + strEvent);
                    EnumDataEvent eData;
                    KEventArg arg = Enum.TryParse(strEvent, out eData) ? new KEventArg(EnumEventType.DataEvent, eData, null)
                        : new KEventArg(EnumEventType.ViewEvent, (EnumViewEvent)Enum.Parse(typeof(EnumViewEvent), strEvent), null);
                    app.GetEventManager().SendEvent(app, arg);
                }
            };
            Application.Run(mainWindow);
            plugin.Release();
            return 0;
        }
    }
}
