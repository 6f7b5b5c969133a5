/*
 * Stand-in for the CCWin skin library (a third-party WinForms skinning library that no package
 * registry serves). It holds only what the tool's forms use, with no skinning: CCSkinMain is a
 * plain Form, SkinToolStrip a plain ToolStrip, and CCWin.SkinClass is imported but unused.
 */
using System.Windows.Forms;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        /// <summary>
        /// Whether the skin draws the caption icon; the stand-in draws no caption, so it only stores
        /// the value.
        /// </summary>
        public bool ShowDrawIcon { get; set; }
    }
}

namespace CCWin.SkinControl
{
    public class SkinToolStrip : ToolStrip
    {
    }
}

namespace CCWin.SkinClass
{
    public static class SkinClassPlaceholder
    {
    }
}
