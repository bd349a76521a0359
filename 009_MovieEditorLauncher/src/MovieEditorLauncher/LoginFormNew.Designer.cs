namespace MovieEditorLauncher
{
    partial class LoginFormNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginFormNew));
            this.buttonX_MiniMize = new DevComponents.DotNetBar.ButtonX();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.linkLabel_UserAgreement = new System.Windows.Forms.LinkLabel();
            this.linkLabel_PrivacyPolice = new System.Windows.Forms.LinkLabel();
            this.buttonX_CloseAccount = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxX_privacyPolicy = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Agreement = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX_Language = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx_language = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem_CN = new DevComponents.Editors.ComboItem();
            this.comboItem_US = new DevComponents.Editors.ComboItem();
            this.checkBoxX_Admin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonX_Help = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_SetClientDir = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Logout = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Login = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Register = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_OpenEditor = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX_Password = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_Account = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_Close = new DevComponents.DotNetBar.ButtonX();
            this.panel_TitleBar = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_TitleBarLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.reflectionImage_Title = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.labelX_Title = new DevComponents.DotNetBar.LabelX();
            this.flowLayoutPanel_TitleBarRight = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_MainPanel = new System.Windows.Forms.Panel();
            this.checkBoxX_RTX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_OpenWithBD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel_Right.SuspendLayout();
            this.panel_TitleBar.SuspendLayout();
            this.flowLayoutPanel_TitleBarLeft.SuspendLayout();
            this.flowLayoutPanel_TitleBarRight.SuspendLayout();
            this.panel_MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX_MiniMize
            // 
            this.buttonX_MiniMize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_MiniMize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_MiniMize.FocusCuesEnabled = false;
            this.buttonX_MiniMize.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_MiniMize.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_MiniMize.HoverImage")));
            this.buttonX_MiniMize.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_MiniMize.Image")));
            resources.ApplyResources(this.buttonX_MiniMize, "buttonX_MiniMize");
            this.buttonX_MiniMize.Name = "buttonX_MiniMize";
            this.buttonX_MiniMize.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_MiniMize.PressedImage")));
            this.buttonX_MiniMize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_MiniMize.Click += new System.EventHandler(this.buttonX_MiniMize_Click);
            // 
            // panel_Right
            // 
            this.panel_Right.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel_Right, "panel_Right");
            this.panel_Right.Controls.Add(this.checkBoxX_OpenWithBD);
            this.panel_Right.Controls.Add(this.linkLabel_UserAgreement);
            this.panel_Right.Controls.Add(this.linkLabel_PrivacyPolice);
            this.panel_Right.Controls.Add(this.buttonX_CloseAccount);
            this.panel_Right.Controls.Add(this.checkBoxX_privacyPolicy);
            this.panel_Right.Controls.Add(this.checkBoxX_Agreement);
            this.panel_Right.Controls.Add(this.checkBoxX_RTX);
            this.panel_Right.Controls.Add(this.labelX_Language);
            this.panel_Right.Controls.Add(this.comboBoxEx_language);
            this.panel_Right.Controls.Add(this.checkBoxX_Admin);
            this.panel_Right.Controls.Add(this.buttonX_Help);
            this.panel_Right.Controls.Add(this.buttonX_SetClientDir);
            this.panel_Right.Controls.Add(this.buttonX_Logout);
            this.panel_Right.Controls.Add(this.buttonX_Login);
            this.panel_Right.Controls.Add(this.buttonX_Register);
            this.panel_Right.Controls.Add(this.buttonX_OpenEditor);
            this.panel_Right.Controls.Add(this.textBoxX_Password);
            this.panel_Right.Controls.Add(this.textBoxX_Account);
            this.panel_Right.Name = "panel_Right";
            // 
            // linkLabel_UserAgreement
            // 
            resources.ApplyResources(this.linkLabel_UserAgreement, "linkLabel_UserAgreement");
            this.linkLabel_UserAgreement.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabel_UserAgreement.Name = "linkLabel_UserAgreement";
            this.linkLabel_UserAgreement.TabStop = true;
            this.linkLabel_UserAgreement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_UserAgreement_LinkClicked);
            // 
            // linkLabel_PrivacyPolice
            // 
            resources.ApplyResources(this.linkLabel_PrivacyPolice, "linkLabel_PrivacyPolice");
            this.linkLabel_PrivacyPolice.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabel_PrivacyPolice.Name = "linkLabel_PrivacyPolice";
            this.linkLabel_PrivacyPolice.TabStop = true;
            this.linkLabel_PrivacyPolice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_PrivacyPolice_LinkClicked);
            // 
            // buttonX_CloseAccount
            // 
            this.buttonX_CloseAccount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_CloseAccount.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_CloseAccount.FocusCuesEnabled = false;
            this.buttonX_CloseAccount.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_CloseAccount.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_CloseAccount.HoverImage")));
            this.buttonX_CloseAccount.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_CloseAccount.Image")));
            resources.ApplyResources(this.buttonX_CloseAccount, "buttonX_CloseAccount");
            this.buttonX_CloseAccount.Name = "buttonX_CloseAccount";
            this.buttonX_CloseAccount.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_CloseAccount.PressedImage")));
            this.buttonX_CloseAccount.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_CloseAccount.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_CloseAccount.Click += new System.EventHandler(this.buttonX_CloseAccount_Click);
            // 
            // checkBoxX_privacyPolicy
            // 
            this.checkBoxX_privacyPolicy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_privacyPolicy.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_privacyPolicy.CheckBoxImageChecked")));
            this.checkBoxX_privacyPolicy.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_privacyPolicy.CheckBoxImageUnChecked")));
            resources.ApplyResources(this.checkBoxX_privacyPolicy, "checkBoxX_privacyPolicy");
            this.checkBoxX_privacyPolicy.Name = "checkBoxX_privacyPolicy";
            this.checkBoxX_privacyPolicy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_privacyPolicy.TextColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxX_privacyPolicy.CheckedChanging += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.checkBoxX_privacyPolicy_CheckedChanging);
            this.checkBoxX_privacyPolicy.CheckedChanged += new System.EventHandler(this.checkBoxX_privacyPolicy_CheckedChanged);
            this.checkBoxX_privacyPolicy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxX_privacyPolicy_MouseClick);
            // 
            // checkBoxX_Agreement
            // 
            this.checkBoxX_Agreement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Agreement.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_Agreement.CheckBoxImageChecked")));
            this.checkBoxX_Agreement.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_Agreement.CheckBoxImageUnChecked")));
            resources.ApplyResources(this.checkBoxX_Agreement, "checkBoxX_Agreement");
            this.checkBoxX_Agreement.Name = "checkBoxX_Agreement";
            this.checkBoxX_Agreement.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Agreement.TextColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxX_Agreement.CheckedChanging += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.checkBoxX_Agreement_CheckedChanging);
            this.checkBoxX_Agreement.CheckedChanged += new System.EventHandler(this.checkBoxX_Agreement_CheckedChanged);
            this.checkBoxX_Agreement.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxX_Agreement_MouseClick);
            // 
            // labelX_Language
            // 
            this.labelX_Language.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Language.ForeColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.labelX_Language, "labelX_Language");
            this.labelX_Language.Name = "labelX_Language";
            // 
            // comboBoxEx_language
            // 
            this.comboBoxEx_language.DisplayMember = "Text";
            this.comboBoxEx_language.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_language.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEx_language, "comboBoxEx_language");
            this.comboBoxEx_language.Items.AddRange(new object[] {
            this.comboItem_CN,
            this.comboItem_US});
            this.comboBoxEx_language.Name = "comboBoxEx_language";
            this.comboBoxEx_language.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx_language.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_language_SelectedIndexChanged);
            // 
            // comboItem_CN
            // 
            resources.ApplyResources(this.comboItem_CN, "comboItem_CN");
            // 
            // comboItem_US
            // 
            resources.ApplyResources(this.comboItem_US, "comboItem_US");
            // 
            // checkBoxX_Admin
            // 
            this.checkBoxX_Admin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Admin.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_Admin.CheckBoxImageChecked")));
            this.checkBoxX_Admin.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_Admin.CheckBoxImageUnChecked")));
            this.checkBoxX_Admin.FocusCuesEnabled = false;
            resources.ApplyResources(this.checkBoxX_Admin, "checkBoxX_Admin");
            this.checkBoxX_Admin.Name = "checkBoxX_Admin";
            this.checkBoxX_Admin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_Admin.TextColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxX_Admin.CheckedChanged += new System.EventHandler(this.checkBoxX_Admin_CheckedChanged);
            // 
            // buttonX_Help
            // 
            this.buttonX_Help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Help.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Help.FocusCuesEnabled = false;
            this.buttonX_Help.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_Help.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Help.HoverImage")));
            this.buttonX_Help.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_Help.Image")));
            resources.ApplyResources(this.buttonX_Help, "buttonX_Help");
            this.buttonX_Help.Name = "buttonX_Help";
            this.buttonX_Help.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Help.PressedImage")));
            this.buttonX_Help.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_Help.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Help.Click += new System.EventHandler(this.buttonX_Help_Click);
            // 
            // buttonX_SetClientDir
            // 
            this.buttonX_SetClientDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SetClientDir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_SetClientDir.FocusCuesEnabled = false;
            this.buttonX_SetClientDir.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_SetClientDir.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_SetClientDir.HoverImage")));
            this.buttonX_SetClientDir.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_SetClientDir.Image")));
            resources.ApplyResources(this.buttonX_SetClientDir, "buttonX_SetClientDir");
            this.buttonX_SetClientDir.Name = "buttonX_SetClientDir";
            this.buttonX_SetClientDir.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_SetClientDir.PressedImage")));
            this.buttonX_SetClientDir.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_SetClientDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_SetClientDir.Click += new System.EventHandler(this.buttonX_SetClientDir_Click);
            // 
            // buttonX_Logout
            // 
            this.buttonX_Logout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Logout.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_Logout.FocusCuesEnabled = false;
            this.buttonX_Logout.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_Logout.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Logout.HoverImage")));
            this.buttonX_Logout.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_Logout.Image")));
            resources.ApplyResources(this.buttonX_Logout, "buttonX_Logout");
            this.buttonX_Logout.Name = "buttonX_Logout";
            this.buttonX_Logout.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Logout.PressedImage")));
            this.buttonX_Logout.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_Logout.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Logout.Click += new System.EventHandler(this.buttonX_Logout_Click);
            // 
            // buttonX_Login
            // 
            this.buttonX_Login.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Login.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_Login.FocusCuesEnabled = false;
            this.buttonX_Login.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_Login.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Login.HoverImage")));
            this.buttonX_Login.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_Login.Image")));
            resources.ApplyResources(this.buttonX_Login, "buttonX_Login");
            this.buttonX_Login.Name = "buttonX_Login";
            this.buttonX_Login.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Login.PressedImage")));
            this.buttonX_Login.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_Login.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Login.Click += new System.EventHandler(this.buttonX_Login_Click);
            // 
            // buttonX_Register
            // 
            this.buttonX_Register.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Register.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Register.FocusCuesEnabled = false;
            this.buttonX_Register.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_Register.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Register.HoverImage")));
            this.buttonX_Register.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_Register.Image")));
            resources.ApplyResources(this.buttonX_Register, "buttonX_Register");
            this.buttonX_Register.Name = "buttonX_Register";
            this.buttonX_Register.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Register.PressedImage")));
            this.buttonX_Register.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_Register.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Register.Click += new System.EventHandler(this.buttonX_Register_Click);
            // 
            // buttonX_OpenEditor
            // 
            this.buttonX_OpenEditor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_OpenEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_OpenEditor.FadeEffect = false;
            this.buttonX_OpenEditor.FocusCuesEnabled = false;
            this.buttonX_OpenEditor.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_OpenEditor.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_OpenEditor.HoverImage")));
            this.buttonX_OpenEditor.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_OpenEditor.Image")));
            resources.ApplyResources(this.buttonX_OpenEditor, "buttonX_OpenEditor");
            this.buttonX_OpenEditor.Name = "buttonX_OpenEditor";
            this.buttonX_OpenEditor.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_OpenEditor.PressedImage")));
            this.buttonX_OpenEditor.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.buttonX_OpenEditor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_OpenEditor.TextColor = System.Drawing.Color.Black;
            this.buttonX_OpenEditor.Click += new System.EventHandler(this.buttonX_OpenEditor_Click);
            // 
            // textBoxX_Password
            // 
            this.textBoxX_Password.Border.Class = "TextBoxBorder";
            this.textBoxX_Password.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Password, "textBoxX_Password");
            this.textBoxX_Password.Name = "textBoxX_Password";
            this.textBoxX_Password.PreventEnterBeep = true;
            this.textBoxX_Password.UseSystemPasswordChar = true;
            this.textBoxX_Password.WatermarkImage = ((System.Drawing.Image)(resources.GetObject("textBoxX_Password.WatermarkImage")));
            this.textBoxX_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxX_Password_KeyDown);
            // 
            // textBoxX_Account
            // 
            this.textBoxX_Account.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxX_Account.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxX_Account.Border.Class = "TextBoxBorder";
            this.textBoxX_Account.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Account.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Account.ButtonCustom2.Image")));
            resources.ApplyResources(this.textBoxX_Account, "textBoxX_Account");
            this.textBoxX_Account.Name = "textBoxX_Account";
            this.textBoxX_Account.PreventEnterBeep = true;
            this.textBoxX_Account.WatermarkImage = ((System.Drawing.Image)(resources.GetObject("textBoxX_Account.WatermarkImage")));
            // 
            // buttonX_Close
            // 
            this.buttonX_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Close.FocusCuesEnabled = false;
            this.buttonX_Close.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonX_Close.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Close.HoverImage")));
            this.buttonX_Close.Image = ((System.Drawing.Image)(resources.GetObject("buttonX_Close.Image")));
            resources.ApplyResources(this.buttonX_Close, "buttonX_Close");
            this.buttonX_Close.Name = "buttonX_Close";
            this.buttonX_Close.PressedImage = ((System.Drawing.Image)(resources.GetObject("buttonX_Close.PressedImage")));
            this.buttonX_Close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Close.Click += new System.EventHandler(this.buttonX_Close_Click);
            // 
            // panel_TitleBar
            // 
            this.panel_TitleBar.BackColor = System.Drawing.Color.Transparent;
            this.panel_TitleBar.Controls.Add(this.flowLayoutPanel_TitleBarLeft);
            this.panel_TitleBar.Controls.Add(this.flowLayoutPanel_TitleBarRight);
            resources.ApplyResources(this.panel_TitleBar, "panel_TitleBar");
            this.panel_TitleBar.Name = "panel_TitleBar";
            this.panel_TitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_TitleBar_MouseDown);
            this.panel_TitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_TitleBar_MouseMove);
            this.panel_TitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_TitleBar_MouseUp);
            // 
            // flowLayoutPanel_TitleBarLeft
            // 
            this.flowLayoutPanel_TitleBarLeft.Controls.Add(this.reflectionImage_Title);
            this.flowLayoutPanel_TitleBarLeft.Controls.Add(this.labelX_Title);
            resources.ApplyResources(this.flowLayoutPanel_TitleBarLeft, "flowLayoutPanel_TitleBarLeft");
            this.flowLayoutPanel_TitleBarLeft.Name = "flowLayoutPanel_TitleBarLeft";
            // 
            // reflectionImage_Title
            // 
            this.reflectionImage_Title.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage_Title.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage_Title.Image = ((System.Drawing.Image)(resources.GetObject("reflectionImage_Title.Image")));
            resources.ApplyResources(this.reflectionImage_Title, "reflectionImage_Title");
            this.reflectionImage_Title.Name = "reflectionImage_Title";
            // 
            // labelX_Title
            // 
            this.labelX_Title.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Title.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_Title, "labelX_Title");
            this.labelX_Title.Name = "labelX_Title";
            // 
            // flowLayoutPanel_TitleBarRight
            // 
            this.flowLayoutPanel_TitleBarRight.Controls.Add(this.buttonX_MiniMize);
            this.flowLayoutPanel_TitleBarRight.Controls.Add(this.buttonX_Close);
            resources.ApplyResources(this.flowLayoutPanel_TitleBarRight, "flowLayoutPanel_TitleBarRight");
            this.flowLayoutPanel_TitleBarRight.Name = "flowLayoutPanel_TitleBarRight";
            // 
            // panel_MainPanel
            // 
            this.panel_MainPanel.BackColor = System.Drawing.Color.Transparent;
            this.panel_MainPanel.Controls.Add(this.panel_Right);
            resources.ApplyResources(this.panel_MainPanel, "panel_MainPanel");
            this.panel_MainPanel.Name = "panel_MainPanel";
            // 
            // checkBoxX_RTX
            // 
            this.checkBoxX_RTX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_RTX.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_RTX.CheckBoxImageChecked")));
            this.checkBoxX_RTX.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_RTX.CheckBoxImageUnChecked")));
            resources.ApplyResources(this.checkBoxX_RTX, "checkBoxX_RTX");
            this.checkBoxX_RTX.Name = "checkBoxX_RTX";
            this.checkBoxX_RTX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_RTX.TextColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxX_RTX.CheckedChanging += new DevComponents.DotNetBar.Controls.CheckBoxXChangeEventHandler(this.checkBoxX_RTX_CheckedChanging);
            this.checkBoxX_RTX.CheckedChanged += new System.EventHandler(this.checkBoxX_RTX_CheckedChanged);
            // 
            // checkBoxX_OpenWithBD
            // 
            this.checkBoxX_OpenWithBD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OpenWithBD.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenWithBD.CheckBoxImageChecked")));
            this.checkBoxX_OpenWithBD.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenWithBD.CheckBoxImageUnChecked")));
            resources.ApplyResources(this.checkBoxX_OpenWithBD, "checkBoxX_OpenWithBD");
            this.checkBoxX_OpenWithBD.Name = "checkBoxX_OpenWithBD";
            this.checkBoxX_OpenWithBD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_OpenWithBD.TextColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxX_OpenWithBD.CheckedChanged += new System.EventHandler(this.checkBoxX_OpenWithBD_CheckedChanged);
            // 
            // LoginFormNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_TitleBar);
            this.Controls.Add(this.panel_MainPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoginFormNew";
            this.Load += new System.EventHandler(this.LoginFormNew_Load);
            this.panel_Right.ResumeLayout(false);
            this.panel_Right.PerformLayout();
            this.panel_TitleBar.ResumeLayout(false);
            this.flowLayoutPanel_TitleBarLeft.ResumeLayout(false);
            this.flowLayoutPanel_TitleBarRight.ResumeLayout(false);
            this.panel_MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX buttonX_MiniMize;
        private System.Windows.Forms.Panel panel_Right;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Password;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Account;
        private DevComponents.DotNetBar.ButtonX buttonX_Close;
        private System.Windows.Forms.Panel panel_TitleBar;
        private System.Windows.Forms.Panel panel_MainPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_TitleBarRight;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_TitleBarLeft;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage_Title;
        private DevComponents.DotNetBar.LabelX labelX_Title;
        private DevComponents.DotNetBar.ButtonX buttonX_Register;
        private DevComponents.DotNetBar.ButtonX buttonX_OpenEditor;
        private DevComponents.DotNetBar.ButtonX buttonX_Logout;
        private DevComponents.DotNetBar.ButtonX buttonX_Login;
        private DevComponents.DotNetBar.ButtonX buttonX_SetClientDir;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Admin;
        private DevComponents.DotNetBar.ButtonX buttonX_Help;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_language;
        private DevComponents.Editors.ComboItem comboItem_CN;
        internal DevComponents.Editors.ComboItem comboItem_US;
        private DevComponents.DotNetBar.LabelX labelX_Language;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Agreement;
        private DevComponents.DotNetBar.ButtonX buttonX_CloseAccount;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_privacyPolicy;
        private System.Windows.Forms.LinkLabel linkLabel_PrivacyPolice;
        private System.Windows.Forms.LinkLabel linkLabel_UserAgreement;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OpenWithBD;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_RTX;
    }
}
