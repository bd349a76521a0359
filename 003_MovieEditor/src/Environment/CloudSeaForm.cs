using System;
using System.Windows.Forms;
using MovieEngineCLR;

namespace MovieEditor.Environment
{
    /// <summary>
    /// Cloud sea tab of the environment window, built only when the engine reports the cloud sea
    /// as enabled. The editor names no cloud sea setting, so the panel holds no controls and has
    /// nothing to refresh.
    /// </summary>
    public class CloudSeaForm : Form, IEnvironmentView
    {
        private KG_EnvironmentCLR m_environment;

        public CloudSeaForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            KEnvironmentManager.Instance.AddEnvironmentView(this);
            this.Name = "CloudSeaForm";
            this.Text = "云海";
        }

        public void ReFreshView()
        {
        }

        public void UpdateView(Object pSender, EnvironmentEventArg e)
        {
        }
    }
}
