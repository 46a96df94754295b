// Stand-in for the DotNetBar control suite's style types: the enums and style objects
// (ElementStyle, ItemStyle, ColorEx) that designers set. They hold values only.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled, Office2010, Metro, StyleManager }

    public enum eButtonColor { BlueWithBackground, OrangeWithBackground, Office2007WithBackground }

    public enum eCornerType { Inherit, Square }

    public enum eColorSchemePart { None, PanelBackground, PanelText, PanelBorder, Border }

    public enum eBorderType { None, SingleLine }

    [System.Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public enum eTabStripStyle { VS2005, Office2007Document, Office2007Dock, SimulatedTheme }

    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    /// <summary>A colour given directly or by a colour-scheme part.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Background/border style of a control (BackgroundStyle, Border).</summary>
    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; } = "";
    }

    /// <summary>Panel style (PanelEx.Style, TabControlPanel.Style).</summary>
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
    }
}
