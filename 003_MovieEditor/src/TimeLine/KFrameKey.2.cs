using System;
using System.Windows;
using MovieEditor.DataLayer;
using MovieEditor.BinaryStream;
using CurveDataEditControlLib.Utils;

namespace MovieEditor.TimeLine
{
	/// <summary>
	/// One key on a curve: a fractional frame, a value, two Bezier control points and the
	/// interpolation type.
	/// </summary>
	public class KFrameKey
	{
		public int nFrame
		{
			get
			{
				// Rounds half up for non-negative frames, e.g. 2.5 gives 3 and 2.49 gives 2; a
				// negative frame rounds toward zero instead.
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
		/// Expects the seven comma-separated fields written by ToString and returns null for any
		/// other count; malformed numbers or an unknown LineType throw.
		/// </summary>
		public static KFrameKey Parse(string content)
		{
			KFrameKey kframeKey = new KFrameKey();
			string[] array = content.Split(new char[]
			{
				','
			});
			if (array.Length != 7)
			{
				return null;
			}
			// Parsing uses the current culture, like ToString, so a culture with a comma decimal
			// separator would give extra fields and null.
			kframeKey.Frame = float.Parse(array[0]);
			kframeKey.Y = double.Parse(array[1]);
			kframeKey.m_ControlPoint1 = new Point((double)float.Parse(array[2]), (double)float.Parse(array[3]));
			kframeKey.m_ControlPoint2 = new Point((double)float.Parse(array[4]), (double)float.Parse(array[5]));
            kframeKey.lineType = (LineType)Enum.Parse(typeof(LineType), array[6]);
			return kframeKey;
		}

		public override string ToString()
		{
			string text = string.Empty;
			// The frame keeps five decimals so sub-frame positions survive a round trip; the other
			// fields keep three.
			text = text + this.m_fFrame.ToString("f5") + ",";
			text = text + this.m_Y.ToString("f3") + ",";
			text = text + this.m_ControlPoint1.X.ToString("f3") + ",";
			text = text + this.m_ControlPoint1.Y.ToString("f3") + ",";
			text = text + this.m_ControlPoint2.X.ToString("f3") + ",";
			text = text + this.m_ControlPoint2.Y.ToString("f3") + ",";
			return text + this.m_LineType.ToString();
		}

		private int m_nID = -1;

		private float m_fFrame;

		private double m_Y;

		private Point m_ControlPoint1;

		private Point m_ControlPoint2;

        private LineType m_LineType;
	}
}
