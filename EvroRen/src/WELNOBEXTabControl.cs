/*
 * Switches the tab control between system drawing and owner drawing whenever either head color is
 * set. Owner drawing stays on while at least one of the two colors is non-empty. In owner drawing,
 * each head is filled with the color for its state, and an empty color falls back to
 * SystemColors.Control. The tab's title is then drawn over that fill.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvroRen
{
    /// <summary>
    /// A TabControl that paints the selected tab head and the others in their own colors. While both colors
    /// are Color.Empty the tab heads keep the default look.
    /// </summary>
    public class WELNOBEXTabControl : TabControl
    {
        private Color selectedPageHeadBackColor = Color.Empty;
        private Color unSelectedPageHeadBackColor = Color.Empty;

        public Color SelectedPageHeadBackColor
        {
            get { return selectedPageHeadBackColor; }
            set { selectedPageHeadBackColor = value; UpdateDrawMode(); }
        }

        public Color UnSelectedPageHeadBackColor
        {
            get { return unSelectedPageHeadBackColor; }
            set { unSelectedPageHeadBackColor = value; UpdateDrawMode(); }
        }

        private void UpdateDrawMode()
        {
            DrawMode = selectedPageHeadBackColor.IsEmpty && unSelectedPageHeadBackColor.IsEmpty ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
            // Forces a repaint so that a new color shows at once, even when DrawMode itself stays
            // the same.
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Color backColor = e.Index == SelectedIndex ? selectedPageHeadBackColor : unSelectedPageHeadBackColor;
            using (Brush brush = new SolidBrush(backColor.IsEmpty ? SystemColors.Control : backColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
            base.OnDrawItem(e);
        }
    }
}
