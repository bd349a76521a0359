using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace MovieEditor
{
    partial class SocketSelectPanel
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SocketSelectPanel));
            this.listView_Socket = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // listView_Socket
            // 
            resources.ApplyResources(listView_Socket, "listView_Socket");
            listView_Socket.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            // 
            // 
            // 
            listView_Socket.Border.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            listView_Socket.Border.Class = "ListViewBorder";
            listView_Socket.ForeColor = System.Drawing.Color.Gainsboro;
            listView_Socket.Name = "listView_Socket";
            listView_Socket.UseCompatibleStateImageBehavior = false;
            listView_Socket.View = System.Windows.Forms.View.List;
            listView_Socket.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_Socket_MouseClick);
            // 
            // SocketSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
            this.Controls.Add(this.listView_Socket);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "SocketSelectPanel";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.SocketSelectPanel_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ListViewEx listView_Socket;



    }
}
