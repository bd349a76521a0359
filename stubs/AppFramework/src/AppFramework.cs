// Stand-in for the map editor host's plug-in API (AppFramework): what the plug-ins 007, 014, 016 and 018 call.
using System.Windows.Forms;
using KCommonData;

namespace AppFramework
{
    /// <summary>A plug-in the host loads: SetUp is handed the host, Release is called when it unloads.</summary>
    public interface IPlugin
    {
        bool SetUp(IKApp piApp);
        bool Release();
    }

    /// <summary>The host as the plug-ins see it.</summary>
    public interface IKApp
    {
        MainWindow GetMainWindow();
        KEventManager GetEventManager();
    }

    /// <summary>
    /// The host's main window. Plug-ins dock their forms and panels into its tool area with AddControl;
    /// the rest of the window takes MDI children (the scene windows).
    /// </summary>
    public class MainWindow : Form
    {
        private Panel m_ToolPanel;

        public MainWindow()
        {
            m_ToolPanel = new Panel();
            m_ToolPanel.Dock = DockStyle.Right;
            m_ToolPanel.Width = 300;
            m_ToolPanel.Visible = false;
            this.Controls.Add(m_ToolPanel);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Text = "Map editor";
        }

        public void AddControl(Control ctrl)
        {
            m_ToolPanel.Controls.Add(ctrl);
        }

        public void RemoveControl(Control ctrl)
        {
            m_ToolPanel.Controls.Remove(ctrl);
        }

        /// <summary>Shows the tool area when it holds anything, hides it when empty.</summary>
        public void CheckToolVisable()
        {
            m_ToolPanel.Visible = m_ToolPanel.Controls.Count > 0;
        }
    }
}
