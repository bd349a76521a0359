// Stand-in for the DevComponents control suite, written from this project's calls: style holders the designers fill.
// The values are kept for the code to read back; drawing uses the plain Windows Forms look.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public partial class BackgroundColorBlend
    {
        public BackgroundColorBlend() { }
        public BackgroundColorBlend(Color color, float position) { Color = color; Position = position; }
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    public partial class BackgroundColorBlendCollection : List<BackgroundColorBlend> { }

    /// <summary>Box style of a control or item: colours, borders, corners, padding, text layout.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ElementStyle : Component
    {
        public ElementStyle() { }
        public ElementStyle(Color textColor) { TextColor = textColor; }
        public string Name { get; set; }
        public string Class { get; set; } = "";
        public string Description { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Image BackgroundImage { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public Font Font { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public bool WordWrap { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int BorderGradientAngle { get; set; }
        public eStyleBorderType Border { get; set; }
        public int BorderWidth { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
    }

    public partial class ElementStyleCollection : List<ElementStyle> { }

    /// <summary>A colour that is either set directly or taken from a part of the colour scheme.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ColorEx
    {
        public Color Color { get; set; }
        public int Alpha { get; set; } = 255;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of a panel or a panel's title.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int BorderWidth { get; set; } = 1;
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Image BackgroundImage { get; set; }
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
    }

    /// <summary>Shape of a button; the radius is kept.</summary>
    public partial class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }
        public RoundRectangleShapeDescriptor(int cornerSize) { TopLeft = TopRight = BottomLeft = BottomRight = cornerSize; }
        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomLeft { get; set; }
        public int BottomRight { get; set; }
    }
}
