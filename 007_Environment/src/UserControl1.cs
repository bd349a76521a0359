/*
 * An empty user control holding only designer setup: a component container, disposed with the
 * control, and font-based auto scaling.
 */
using System;
using System.Windows.Forms;

namespace Environment
{
	public class UserControl1 : UserControl
	{

		public UserControl1()
		{
			InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
