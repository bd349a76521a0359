using System.Windows.Forms;
namespace MovieEditor
{
	partial class MaterialListForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevComponents.AdvTree.AdvTree advTreeSubset;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.advTreeSubset = new DevComponents.AdvTree.AdvTree();
			this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
			this.node1 = new DevComponents.AdvTree.Node();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
			this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
			((System.ComponentModel.ISupportInitialize)(this.advTreeSubset)).BeginInit();
			this.SuspendLayout();
			// 
			// advTreeSubset
			// 
			this.advTreeSubset.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
			this.advTreeSubset.AllowDrop = true;
			this.advTreeSubset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.advTreeSubset.BackgroundStyle.Class = "TreeBorderKey";
			// 
			// 
			// 
			this.advTreeSubset.Columns.Add(this.columnHeader1);
			this.advTreeSubset.Columns.Add(this.columnHeader2);
			this.advTreeSubset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.advTreeSubset.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.advTreeSubset.Location = new System.Drawing.Point(0, 0);
			this.advTreeSubset.Name = "advTreeSubset";
			this.advTreeSubset.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
			this.advTreeSubset.NodesConnector = this.nodeConnector1;
			this.advTreeSubset.NodeStyle = this.elementStyle1;
			this.advTreeSubset.NodeStyleSelected = this.elementStyle2;
			this.advTreeSubset.PathSeparator = ";";
			this.advTreeSubset.Size = new System.Drawing.Size(422, 330);
			this.advTreeSubset.Styles.Add(this.elementStyle1);
			this.advTreeSubset.Styles.Add(this.elementStyle2);
			this.advTreeSubset.TabIndex = 0;
			this.advTreeSubset.Text = "advTree1";
			this.advTreeSubset.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeSubset_NodeDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Name = "columnHeader1";
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width.Absolute = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Name = "columnHeader2";
			this.columnHeader2.Text = "Source";
			this.columnHeader2.Width.Absolute = 150;
			this.columnHeader2.Width.AutoSize = true;
			// 
			// node1
			// 
			this.node1.Expanded = true;
			this.node1.Name = "node1";
			this.node1.Text = "node1";
			// 
			// nodeConnector1
			// 
			this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
			// 
			// elementStyle1
			// 
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = System.Drawing.Color.Silver;
			// 
			// elementStyle2
			// 
			this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.elementStyle2.Name = "elementStyle2";
			this.elementStyle2.TextColor = System.Drawing.Color.Silver;
			// 
			// MaterialListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(422, 330);
			this.Controls.Add(this.advTreeSubset);
			this.DoubleBuffered = true;
			this.Name = "MaterialListForm";
			this.Text = "MaterialListForm";
			((System.ComponentModel.ISupportInitialize)(this.advTreeSubset)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private DevComponents.DotNetBar.ElementStyle elementStyle1;
		private DevComponents.DotNetBar.ElementStyle elementStyle2;
		private DevComponents.AdvTree.ColumnHeader columnHeader1;
		private DevComponents.AdvTree.ColumnHeader columnHeader2;
		private DevComponents.AdvTree.Node node1;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;

	}
}
