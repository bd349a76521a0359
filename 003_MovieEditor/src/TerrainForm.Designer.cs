using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor
{
    partial class TerrainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrainForm));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem_Up = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Down = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Flat = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX_export = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_import = new DevComponents.DotNetBar.ButtonX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Up,
            this.buttonItem_Down,
            this.buttonItem_Flat});
            this.bar1.Name = "bar1";
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabStop = false;
            // 
            // buttonItem_Up
            // 
            this.buttonItem_Up.ImagePaddingHorizontal = 8;
            this.buttonItem_Up.Name = "buttonItem_Up";
            resources.ApplyResources(this.buttonItem_Up, "buttonItem_Up");
            this.buttonItem_Up.Click += new System.EventHandler(this.buttonItem_Up_Click);
            // 
            // buttonItem_Down
            // 
            this.buttonItem_Down.ImagePaddingHorizontal = 8;
            this.buttonItem_Down.Name = "buttonItem_Down";
            resources.ApplyResources(this.buttonItem_Down, "buttonItem_Down");
            this.buttonItem_Down.Click += new System.EventHandler(this.buttonItem_Down_Click);
            // 
            // buttonItem_Flat
            // 
            this.buttonItem_Flat.ImagePaddingHorizontal = 8;
            this.buttonItem_Flat.Name = "buttonItem_Flat";
            resources.ApplyResources(this.buttonItem_Flat, "buttonItem_Flat");
            this.buttonItem_Flat.Click += new System.EventHandler(this.buttonItem_Flat_Click);
            // 
            // buttonX_export
            // 
            this.buttonX_export.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_export.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            resources.ApplyResources(this.buttonX_export, "buttonX_export");
            this.buttonX_export.Name = "buttonX_export";
            this.buttonX_export.Click += new System.EventHandler(this.buttonX_export_Click);
            // 
            // buttonX_import
            // 
            this.buttonX_import.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_import.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            resources.ApplyResources(this.buttonX_import, "buttonX_import");
            this.buttonX_import.Name = "buttonX_import";
            this.buttonX_import.Click += new System.EventHandler(this.buttonX_import_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // TerrainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.buttonX_import);
            this.Controls.Add(this.buttonX_export);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "TerrainForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TerrainForm_FormClosing);
            this.Shown += new System.EventHandler(this.TerrainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Up;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Down;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Flat;
        private DevComponents.DotNetBar.ButtonX buttonX_export;
        private DevComponents.DotNetBar.ButtonX buttonX_import;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;

    }
}
