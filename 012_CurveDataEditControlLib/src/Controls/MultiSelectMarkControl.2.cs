/*
 * Shows a rubber-band selection rectangle. Adjust normalises two opposite corners into regionRect
 * and invalidates the visual, and OnRender then fills and strokes that rectangle with shared brush
 * and pen settings. Contains reports whether a control point's region lies wholly inside the
 * rectangle, unless the mark is Hidden.
 */
using System;

using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace CurveDataEditControlLib.Controls
{
	/// <summary>图形编辑控件中的多重选择标签</summary>
	class MultiSelectMarkControl : UserControl
	{
		#region 成员变量...
		/// <summary>选择的区域</summary>
		Rect regionRect = new Rect();
		#endregion

		#region 构造函数...
		public MultiSelectMarkControl()
		{
			Init();
		}
		#endregion

		#region 私有函数...
		/// <summary>界面初始化</summary>
		private void Init()
		{
			// 设置层级
			Panel.SetZIndex(this, 1);

			// 不需要焦点
			Focusable = false;
		}

		#endregion

		#region 公开属性...
		/// <summary>区域</summary>
		public Rect RegionRect
		{
			get
			{
				return regionRect;
			}
		}
		#endregion

		#region 公有函数...
		/// <summary>是否包含控制点</summary>
		public bool Contains(Elements.LineControler lineControler)
		{
			// 标记没有显示的话则始终返回false
			if (Visibility == Visibility.Hidden)
			{
				return false;
			}

			// This is full containment: a point region that only partly overlaps the rectangle
			// returns false. Only Hidden forces false; a Collapsed mark is still tested.
			if (regionRect.Contains(lineControler.RegionRect))
			{
				return true;
			}

			return false;
		}

		/// <summary>调整区域大小</summary>
		public void Adjust(Point diagonalPoint1, Point diagonalPoint2)
		{
			// Takes the per-axis minimum and maximum so any corner order gives a non-negative
			// width and height; (50,10) and (20,40) give Rect(20,10,30,30).
			Point point1 = new Point();
			Point point2 = new Point();

			point1.X = diagonalPoint1.X;
			if (diagonalPoint2.X < point1.X)
			{
				point1.X = diagonalPoint2.X;
			}

			point2.X = diagonalPoint1.X;
			if (diagonalPoint2.X > point2.X)
			{
				point2.X = diagonalPoint2.X;
			}

			point1.Y = diagonalPoint1.Y;
			if (diagonalPoint2.Y < point1.Y)
			{
				point1.Y = diagonalPoint2.Y;
			}

			point2.Y = diagonalPoint1.Y;
			if (diagonalPoint2.Y > point2.Y)
			{
				point2.Y = diagonalPoint2.Y;
			}

			// 重置区域属性
			regionRect = new Rect(point1.X, point1.Y, point2.X - point1.X, point2.Y - point1.Y);

			// 刷新自身
			Refresh();
		}

		/// <summary>刷新控件区域</summary>
		public void Refresh()
		{
			// Marks the visual invalid so that OnRender redraws regionRect.
			InvalidateVisual();
		}
		#endregion


		#region 重写函数...
		/// <summary>渲染函数</summary>
		protected override void OnRender(DrawingContext drawingContext)
		{
			drawingContext.DrawRectangle(Utils.GraphSetting.MultiSelectMarkBackgroundBrush, Utils.GraphSetting.MultiSelectMarkBorderPen, regionRect);
		}
		#endregion
	}
}
