/*
 * Shows the bone buttons of two rigs on two tabs, built from boneplane_cfgs when the form is first
 * shown. Both panels route clicks to OnBoneSelected, which records the bone name and closes the
 * dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using OwerDrawItems;

namespace MovieEditor
{
    /// <summary>
    /// Bone picker for an element: the clickable bone plane of the human rig and of the horse rig
    /// (boneplane_cfgs). A click on a bone sets SelectedBone and closes with OK.
    /// </summary>
    public class BoneSelectPlane : Form
    {
        private uint m_nElementID;
        private string m_strSelectedBone = "";
        private TabControl tabControl_Rig;
        private ButtonSelectPanel buttonSelectPanel_Human;
        private ButtonSelectPanel buttonSelectPanel_Horse;

        public BoneSelectPlane(uint nElementID)
        {
            m_nElementID = nElementID;
            InitializeComponent();
            // The title gets the element's name only when PlotDataManager finds the element.
            KElement element = PlotDataManager.Instance.GetElement(nElementID);
            if (element != null)
                this.Text = this.Text + "--" + element.Name;
        }

        /// <summary>The bone name of the button clicked, or "" when none was.</summary>
        public string SelectedBone
        {
            get { return m_strSelectedBone; }
        }

        private void BoneSelectPlane_Shown(object sender, EventArgs e)
        {
            boneplane_cfgs cfgs = new boneplane_cfgs();
            CfgManger cfgManager = new CfgManger();
            cfgManager.AddStyleCfgs(cfgs.styfgs);
            cfgManager.AddButtonCfgs(cfgs.bucfgs);
            foreach (ButtonCfg cfg in cfgs.bucfgs)
            {
                // The horse rig's bones are the ones named with the bip01_horse prefix.
                ButtonSelectPanel panel = cfg.name.StartsWith("bip01_horse") ? buttonSelectPanel_Horse : buttonSelectPanel_Human;
                panel.AddButton(cfgManager.GetButtonElement(cfg.name));
            }
            // Styles are applied after every button is added, once per panel.
            buttonSelectPanel_Human.ReloadStyle(cfgManager);
            buttonSelectPanel_Horse.ReloadStyle(cfgManager);
        }

        private void OnBoneSelected(BindData data)
        {
            // A click without a bone name is ignored, and the dialog stays open.
            if (data == null || string.IsNullOrEmpty(data.name))
                return;
            m_strSelectedBone = data.name;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.tabControl_Rig = new TabControl();
            this.buttonSelectPanel_Human = new ButtonSelectPanel();
            this.buttonSelectPanel_Horse = new ButtonSelectPanel();
            TabPage tabPage_Human = new TabPage("人形");
            TabPage tabPage_Horse = new TabPage("马");
            this.SuspendLayout();

            this.buttonSelectPanel_Human.Name = "buttonSelectPanel_Human";
            this.buttonSelectPanel_Human.OnButtonSelected += new ButtonSelectPanel.Selected(this.OnBoneSelected);
            this.buttonSelectPanel_Horse.Name = "buttonSelectPanel_Horse";
            this.buttonSelectPanel_Horse.OnButtonSelected += new ButtonSelectPanel.Selected(this.OnBoneSelected);
            tabPage_Human.Controls.Add(this.buttonSelectPanel_Human);
            tabPage_Horse.Controls.Add(this.buttonSelectPanel_Horse);
            this.tabControl_Rig.Dock = DockStyle.Fill;
            this.tabControl_Rig.Name = "tabControl_Rig";
            this.tabControl_Rig.TabPages.Add(tabPage_Human);
            this.tabControl_Rig.TabPages.Add(tabPage_Horse);

            this.ClientSize = new Size(360, 600);
            this.Controls.Add(this.tabControl_Rig);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "BoneSelectPlane";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "骨骼";
            this.Shown += new EventHandler(this.BoneSelectPlane_Shown);
            this.ResumeLayout(false);
        }
    }
}
