/*
 * Accessors for one keyframe. It holds a float frame position with a rounded integer view, a value
 * Y, two curve control points, a line type and an ID.
 */
using System;
using System.Windows;
using MovieEditor.DataLayer;
using CurveDataEditControlLib.Utils;

namespace MovieEditor.TimeLine
{
	public partial class KFrameKey
	{
		public int nFrame
		{
			get
			{
				// Adds 0.5 and truncates, so 2.4 gives 2 and 2.5 gives 3. Truncation goes toward
				// zero, so -0.7 gives 0.
				return (int)(this.m_fFrame + 0.5f);
			}
		}

		public float Frame
		{
			get
			{
				return this.m_fFrame;
			}
			set
			{
				this.m_fFrame = value;
			}
		}

		public double Y
		{
			get
			{
				return this.m_Y;
			}
			set
			{
				this.m_Y = value;
			}
		}

		public Point ControlPoint1
		{
			get
			{
				return this.m_ControlPoint1;
			}
			set
			{
				this.m_ControlPoint1 = value;
			}
		}

		public Point ControlPoint2
		{
			get
			{
				return this.m_ControlPoint2;
			}
			set
			{
				this.m_ControlPoint2 = value;
			}
		}

        public LineType lineType
		{
			get
			{
				return this.m_LineType;
			}
			set
			{
				this.m_LineType = value;
			}
		}

		public int ID
		{
			get
			{
				return this.m_nID;
			}
			set
			{
				this.m_nID = value;
			}
		}


		/// <summary>
		/// -1 until an ID is assigned.
		/// </summary>
		private int m_nID = -1;


		private Point m_ControlPoint1;

		private Point m_ControlPoint2;

        private LineType m_LineType;
	}
}
