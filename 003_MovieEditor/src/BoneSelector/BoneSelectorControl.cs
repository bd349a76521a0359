using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using OwerDrawItems;

namespace BoneSelector
{
    /// <summary>
    /// The clickable bone plane of IKFKBoneAniForm: one button per bone of the current actor,
    /// placed and styled from the bone plane configs (button.cfg and style.cfg in the config
    /// folder when present, else the built-in boneplane_cfgs).
    /// </summary>
    public class BoneSelectorControl : UserControl
    {
        private ButtonSelectPanel m_ButtonPanel;
        private CfgManger m_CfgManager = new CfgManger();
        private List<string> m_listButtonNames = new List<string>();

        public BoneSelectorControl()
        {
            m_ButtonPanel = new ButtonSelectPanel();
            m_ButtonPanel.Dock = DockStyle.Fill;
            Controls.Add(m_ButtonPanel);
        }

        public void RegistOnSelect(ButtonSelectPanel.Selected onSelected)
        {
            m_ButtonPanel.OnButtonSelected += onSelected;
        }

        public void SetConfigFilesPath(string strPath)
        {
            m_CfgManager.Clear();
            string strButtonFile = Path.Combine(strPath, "button.cfg");
            string strStyleFile = Path.Combine(strPath, "style.cfg");
            if (File.Exists(strButtonFile) && File.Exists(strStyleFile))
            {
                m_CfgManager.LoadStyleCfgsFromFile(strStyleFile);
                m_CfgManager.LoadButtonCfgsFromFile(strButtonFile);
            }
            else
            {
                boneplane_cfgs cfgs = new boneplane_cfgs();
                m_CfgManager.AddStyleCfgs(cfgs.styfgs);
                m_CfgManager.AddButtonCfgs(cfgs.bucfgs);
            }
        }

        /// <summary>
        /// A new actor: the buttons of the previous one are removed; FillBoneTree then adds the
        /// new actor's bones through AddButton.
        /// </summary>
        public void ModifyPlayer(string strPlayerName)
        {
            foreach (string strName in m_listButtonNames)
                m_ButtonPanel.DeleteButton(strName);
            m_listButtonNames.Clear();
        }

        /// <summary>
        /// Bones with no config entry get no button.
        /// </summary>
        public void AddButton(string strBoneName)
        {
            ButtonElement element = m_CfgManager.GetButtonElement(strBoneName);
            if (element == null)
                return;
            m_ButtonPanel.AddButton(element);
            m_listButtonNames.Add(strBoneName);
            m_ButtonPanel.ReloadStyle(m_CfgManager);
        }

        public void ChangeSelect(string strBoneName)
        {
            m_ButtonPanel.ChangeSelect(strBoneName);
        }
    }
}
