// Replacement of the DevComponents DotNetBar controls, written for this project on plain WinForms.
// This file: the enums and the style holder objects. The holders only keep the values the
// designer code assigns; nothing is drawn from them.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, StyleManagerControlled }

    public enum eColorSchemePart
    {
        None, PanelBackground, PanelBackground2, PanelBorder, PanelText,
        ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText
    }

    public enum eStyleBorderType { None, Solid }

    public enum eCornerType { Inherit, Square, Rounded }

    public enum eStyleTextAlignment { Near, Center, Far }

    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }

    public enum eBorderType { None, SingleLine }

    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = Left | Right | Top | Bottom }

    public enum eButtonColor { Office2007WithBackground }

    /// <summary>Style of GroupPanel, RibbonClientPanel, and the Border/BackgroundStyle of the other controls.</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>Style of PanelEx and TabControlPanel.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
    }

    /// <summary>A color of an ItemStyle: a fixed color or a part of the color scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
        public byte Alpha { get; set; } = 255;
    }
}
