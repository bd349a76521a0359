/*
 * Event data for a colour change: the colour before and after, plus an optional tag object. Every
 * field has a public setter, so handlers can rewrite the values.
 */
using System;
using System.Drawing;
namespace EditorControl
{
	public class ColorChangeEventArgs:EventArgs
	{
		Color m_oldColor;
		Color m_newColor;
        /// <summary>
        /// Left null when the two-argument constructor is used.
        /// </summary>
        object m_Tag;
		
		//构造
		public ColorChangeEventArgs(Color oldColor,Color newColor)
		{
			this.m_oldColor = oldColor;
			this.m_newColor = newColor;
		}

		public ColorChangeEventArgs(Color oldColor, Color newColor,object tag)
		{
			this.m_oldColor = oldColor;
			this.m_newColor = newColor;
            this.m_Tag = tag;
		}
		
		/// <summary>
		/// 原来的颜色
		/// </summary>
		public Color OldColor
		{
			get{return m_oldColor;}
			set{m_oldColor = value;}
		}
		
		/// <summary>
		/// 当前的颜色
		/// </summary>
		public Color NewColor
		{
			get{return m_newColor;}
			set{m_newColor = value;}
		}
        /// <summary>
        /// 对象标记
        /// </summary>
        public object Tag
        {
            get { return m_Tag; }
            set { this.m_Tag = value; }
        }
		
		
	}
}
