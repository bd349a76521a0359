using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


namespace MovieEditor
{
    partial class ActionTrackSelectPanel
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActionTrackSelectPanel));
            this.listView_TrackList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.button_OK = new DevComponents.DotNetBar.ButtonX();
            this.button_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // listView_TrackList
            // 
            resources.ApplyResources(listView_TrackList, "listView_TrackList");
            listView_TrackList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            // 
            // 
            // 
            this.listView_TrackList.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderBottomWidth = 1;
            this.listView_TrackList.Border.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(22)), ((System.Byte)(22)), ((System.Byte)(22)));
            this.listView_TrackList.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderLeftWidth = 1;
            this.listView_TrackList.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderRightWidth = 1;
            this.listView_TrackList.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.listView_TrackList.Border.BorderTopWidth = 1;
            this.listView_TrackList.Border.Class = "ListViewBorder";
            this.listView_TrackList.ForeColor = System.Drawing.Color.Silver;
            this.listView_TrackList.Name = "listView_TrackList";
            this.listView_TrackList.UseCompatibleStateImageBehavior = false;
            this.listView_TrackList.View = System.Windows.Forms.View.List;
            this.listView_TrackList.SelectedIndexChanged += new System.EventHandler(this.listView_TrackList_SelectedIndexChanged);
            // 
            // button_OK
            // 
            resources.ApplyResources(button_OK, "button_OK");
            this.button_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.button_OK.Name = "button_OK";
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(button_Cancel, "button_Cancel");
            this.button_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ActionTrackSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.listView_TrackList);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "ActionTrackSelectPanel";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ListViewEx listView_TrackList;
        private DevComponents.DotNetBar.ButtonX button_OK;
        private DevComponents.DotNetBar.ButtonX button_Cancel;
    }
}
