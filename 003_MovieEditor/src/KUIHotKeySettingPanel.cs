/*
 * Shows a small dialog with a fixed hotkey label and a combo box for choosing the input state that
 * triggers the key. The constructor binds the combo box to a list of named states, so the selected
 * value is an int code from 0 to 3, or -1 for any state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MovieEditor
{
    public class KHotKeySettingPanel : global::DevComponents.DotNetBar.Office2007Form
    {
        private class HotKeyStateItem
        {
            public String Name { get; set; }
            public int Value { get; set; }
        }
     
        public KHotKeySettingPanel()
        {
            InitializeComponent();

            // Setting DisplayMember and ValueMember here replaces the "Text" display member set in
            // InitializeComponent, and SelectedValue then returns the item's Value.
            var lstHotKeys = new System.Collections.Generic.List<HotKeyStateItem>()
            {
                new HotKeyStateItem(){Name = "Down", Value = 0},
                new HotKeyStateItem(){Name = "Click", Value = 1},
                new HotKeyStateItem(){Name = "Double Down", Value = 2},
                new HotKeyStateItem(){Name = "Double Click", Value = 3},
                new HotKeyStateItem(){Name = "Any", Value = -1},
            };
            this.comboBoxEx_State.DisplayMember = "Name";
            this.comboBoxEx_State.ValueMember = "Value";
            this.comboBoxEx_State.DataSource = lstHotKeys;
        }


        #region Dispose Member
        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Vars
        private System.ComponentModel.IContainer components = null;
        private global::DevComponents.DotNetBar.LabelX labelX1;
        private global::DevComponents.DotNetBar.LabelX labelX_HotKey;
        private global::DevComponents.DotNetBar.LabelX labelX2;
        private global::DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_State;
        private global::DevComponents.DotNetBar.ButtonX buttonX1;
        #endregion

        #region control Function
        private void InitializeComponent()
        {
            this.labelX1 = new global::DevComponents.DotNetBar.LabelX();
            this.labelX_HotKey = new global::DevComponents.DotNetBar.LabelX();
            this.labelX2 = new global::DevComponents.DotNetBar.LabelX();
            this.comboBoxEx_State = new global::DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonX1 = new global::DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(35, 39);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(35, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Key:";
            // 
            // labelX_HotKey
            // 
            this.labelX_HotKey.Location = new System.Drawing.Point(76, 39);
            this.labelX_HotKey.Name = "labelX_HotKey";
            this.labelX_HotKey.Size = new System.Drawing.Size(196, 23);
            this.labelX_HotKey.TabIndex = 1;
            this.labelX_HotKey.Text = "Ctrl + Shift + Alt + Delete";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(27, 68);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(43, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "State:";
            // 
            // comboBoxEx_State
            // 
            this.comboBoxEx_State.DisplayMember = "Text";
            this.comboBoxEx_State.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_State.FormattingEnabled = true;
            this.comboBoxEx_State.ItemHeight = 15;
            this.comboBoxEx_State.Location = new System.Drawing.Point(77, 70);
            this.comboBoxEx_State.Name = "comboBoxEx_State";
            this.comboBoxEx_State.Size = new System.Drawing.Size(140, 21);
            this.comboBoxEx_State.TabIndex = 3;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = global::DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(49, 153);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "buttonX1";
            // 
            // KUIHotKeySettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.comboBoxEx_State);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX_HotKey);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "KUIHotKeySettingPanel";
            this.ShowIcon = false;
            this.Text = "KUIHotKeySettingPanel";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
