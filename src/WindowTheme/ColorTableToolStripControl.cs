using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.WindowTheme
{
    /// <summary>
    /// The colours of the tool strips that sit on the dark preview forms: flat backgrounds in the
    /// theme's control gray, no gradients, and theme borders.
    /// </summary>
    internal class ColorTableToolStripControl : ProfessionalColorTable
    {
        public ColorTableToolStripControl()
        {
            // The system's own colours would otherwise be used where the theme gives none.
            this.UseSystemColors = false;
        }

        public override Color ToolStripBorder => ThemeColors.Border;
        public override Color ToolStripGradientBegin => ThemeColors.Control;
        public override Color ToolStripGradientMiddle => ThemeColors.Control;
        public override Color ToolStripGradientEnd => ThemeColors.Control;
        public override Color ToolStripDropDownBackground => ThemeColors.Control;
        public override Color ToolStripContentPanelGradientBegin => ThemeColors.FormBackColor;
        public override Color ToolStripContentPanelGradientEnd => ThemeColors.FormBackColor;
        public override Color SeparatorDark => ThemeColors.Border;
        public override Color SeparatorLight => ThemeColors.Control;
        public override Color GripDark => ThemeColors.Border;
        public override Color GripLight => ThemeColors.Control;
        public override Color ImageMarginGradientBegin => ThemeColors.Control;
        public override Color ImageMarginGradientMiddle => ThemeColors.Control;
        public override Color ImageMarginGradientEnd => ThemeColors.Control;
        public override Color MenuBorder => ThemeColors.Border;
        public override Color MenuItemBorder => ThemeColors.ControlBorder;
        public override Color ButtonSelectedBorder => ThemeColors.ControlBorder;
        public override Color ButtonCheckedGradientBegin => ThemeColors.FormBackColor;
        public override Color ButtonCheckedGradientMiddle => ThemeColors.FormBackColor;
        public override Color ButtonCheckedGradientEnd => ThemeColors.FormBackColor;
    }
}
