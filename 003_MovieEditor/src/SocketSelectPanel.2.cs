/*
 * Lets the user pick one socket of a plot element's movie actor and hands back the socket's raw
 * name. When the form is shown, it looks up the element through PlotDataManager, reads the actor's
 * socket name array through CommandHelper and adds one list item per socket. A click on an item
 * stores that item's raw name, sets DialogResult to OK and closes the form. Callers should read
 * SocketName only after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.DataLayer;
using MovieEditor.UndoCommandSystem;
using MovieEditor.ResourceExplorerControl;

namespace MovieEditor
{
	public class SocketSelectPanel : Office2007Form
	{
		public string SocketName
		{
			get
			{
				return this.m_socketName;
			}
		}

		public SocketSelectPanel(uint nElementID)
		{
			this.InitializeComponent();
			this.m_nElementID = nElementID;
		}

		private void SocketSelectPanel_Shown(object sender, EventArgs e)
		{
			// 4294967295u is uint.MaxValue, the field's initial value, so a panel built without a
			// real element ID shows an empty list.
			if (this.m_nElementID == 4294967295u)
			{
				return;
			}
			KElement element = PlotDataManager.Instance.PlotData.GetElement(this.m_nElementID);
			string[] array = (string[])CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_MovieActor_Sockets, 0);
			foreach (string name in array)
			{
				ListViewItem listViewItem = new ListViewItem();
				// Name keeps the raw socket name, which the click handler returns; Text is only
				// the readable label from EditorConfig.
				listViewItem.Name = name;
				listViewItem.Text = EditorConfig.Instance.GetBoneReadableName(name);
				this.listView_Socket.Items.Add(listViewItem);
			}
		}

		private void listView_Socket_MouseClick(object sender, MouseEventArgs e)
		{
			if (this.listView_Socket.SelectedItems.Count < 1)
			{
				return;
			}
			ListViewItem listViewItem = this.listView_Socket.SelectedItems[0];
			if (listViewItem == null)
			{
				return;
			}
			this.m_socketName = listViewItem.Name;
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SocketSelectPanel));
			this.listView_Socket = new ListViewEx();
			base.SuspendLayout();
			resources.ApplyResources(this.listView_Socket, "listView_Socket");
			this.listView_Socket.BackColor = Color.FromArgb(60, 60, 60);
			this.listView_Socket.Border.BackColor = Color.FromArgb(60, 60, 60);
			this.listView_Socket.Border.Class = "ListViewBorder";
			this.listView_Socket.ForeColor = Color.Gainsboro;
			this.listView_Socket.Name = "listView_Socket";
			this.listView_Socket.UseCompatibleStateImageBehavior = false;
			this.listView_Socket.View = View.List;
			this.listView_Socket.MouseClick += this.listView_Socket_MouseClick;
			resources.ApplyResources(this, "$this");
			this.BackColor = Color.FromArgb(60, 60, 60);
			base.Controls.Add(this.listView_Socket);
			this.DoubleBuffered = true;
			this.ForeColor = Color.Silver;
			base.Name = "SocketSelectPanel";
			this.Shown += this.SocketSelectPanel_Shown;
			base.ResumeLayout(false);
		}

		private IContainer components;

		private ListViewEx listView_Socket;

		private uint m_nElementID = 4294967295u;

		/// <summary>
		/// Stays empty unless an item is clicked, so a dialog closed any other way leaves
		/// SocketName as "".
		/// </summary>
		private string m_socketName = "";
	}
}
