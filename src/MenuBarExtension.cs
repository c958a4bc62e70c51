/*
 * Restyles Windows Forms menus. A color table makes pressed and selected items and menu borders
 * one flat hex color, and a renderer built on that table sets the item font. For drop-down items,
 * the renderer also draws its own background and text color. Top-level menu bar items keep the
 * stock professional drawing, fed only by the overridden colors.
 */
using System.Drawing;

namespace EDID_Wizard
{
    /// <summary>
    /// Colors not overridden here fall back to the standard professional color table, so only
    /// pressed, selected and border colors change.
    /// </summary>
    class MenuBarColor : System.Windows.Forms.ProfessionalColorTable
    {
        private Color MenuBarCommonColor = ColorTranslator.FromHtml("#52A8EF");
        private Color SelectedHighlightColor = Color.FromArgb(14, 91, 154);
        private Color MenuBorderColor = ColorTranslator.FromHtml("#52A8EF");
        private Color MenuItemBorderColor = ColorTranslator.FromHtml("#52A8EF");

        public MenuBarColor()
        {
        }

        /// <summary>
        /// The begin, middle and end of the pressed gradient all return the same color, so the
        /// gradient renders as a solid fill.
        /// </summary>
        public override System.Drawing.Color MenuItemPressedGradientBegin
        {
            get
            {
                return this.MenuBarCommonColor;
            }
        }

        public override System.Drawing.Color MenuItemPressedGradientEnd
        {
            get
            {
                return this.MenuBarCommonColor;
            }
        }

        public override System.Drawing.Color MenuItemPressedGradientMiddle
        {
            get
            {
                return this.MenuBarCommonColor;
            }
        }

        public override Color ButtonSelectedHighlight
        {
            get
            {
                return this.MenuBarCommonColor;
            }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return this.MenuBarCommonColor;
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return this.MenuBarCommonColor;
            }
        }

        public override System.Drawing.Color MenuBorder
        {
            get
            {
                return this.MenuBorderColor;
            }
        }

        public override System.Drawing.Color MenuItemBorder
        {
            get
            {
                return this.MenuItemBorderColor;
            }
        }
    }

    class MenuItemRenderer : System.Windows.Forms.ToolStripProfessionalRenderer
    {
        private Font textFont = new Font("Verdana", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
        private Color menuItemBackColor = ColorTranslator.FromHtml("#52A8EF");
        private Color menuItemBorderColor = ColorTranslator.FromHtml("#52A8EF");

        /// <summary>
        /// The table passed to the base constructor drives everything the base renderer still
        /// draws, such as top-level items.
        /// </summary>
        public MenuItemRenderer() 
            : base(new MenuBarColor())
        {
            this.menuItemBackColor = ColorTranslator.FromHtml("#52A8EF");
            this.menuItemBorderColor = ColorTranslator.FromHtml("#52A8EF");
        }

        /// <summary>
        /// The font is applied to every item, but text color is set only on drop-down items, so
        /// top-level items keep whatever color the event args already carry. Selected drop-down
        /// text is white to stand out against the dark highlight fill.
        /// </summary>
        protected override void OnRenderItemText(System.Windows.Forms.ToolStripItemTextRenderEventArgs e)
        {
            e.TextFont = textFont;
            if (e.Item.IsOnDropDown)
            {
                if (e.Item.Selected)
                {
                    e.TextColor = Color.White;
                }
                else
                {
                    e.TextColor = Color.Black;
                }
            }
            base.OnRenderItemText(e);
        }

        /// <summary>
        /// Only a selected and enabled drop-down item gets the highlight. A disabled item under the
        /// pointer is drawn with the normal back color, so it does not look clickable.
        /// </summary>
        protected override void OnRenderMenuItemBackground(System.Windows.Forms.ToolStripItemRenderEventArgs e)
        {
            if (e.Item.IsOnDropDown)
            {
                if (e.Item.Selected && e.Item.Enabled)
                {
                    DrawMenuDropDownItemHighlight(e);
                }
                else
                {
                    DrawMenuDropDownItemBackColor(e);
                }
            }
            else
            {
                base.OnRenderMenuItemBackground(e);
            }
        }

        private void DrawMenuDropDownItemHighlight(System.Windows.Forms.ToolStripItemRenderEventArgs e)
        {
            // The height is one pixel less than the visible clip because DrawRectangle draws the
            // bottom edge at Y plus Height. For a 22-pixel-high item, that edge lands on row 21,
            // the last visible row.
            Rectangle bounds = new Rectangle(0, 0, (int)e.Graphics.VisibleClipBounds.Width, (int)e.Graphics.VisibleClipBounds.Height - 1);

            // The using statement has no braces, so the brush covers only the FillRectangle call
            // that follows and is disposed before the border is drawn.
            using (System.Drawing.SolidBrush brush =
                new SolidBrush(Color.FromArgb(14, 91, 154)))

            e.Graphics.FillRectangle(brush, bounds);

            using (System.Drawing.Pen pen =
                new Pen(this.menuItemBorderColor))
            {
                e.Graphics.DrawRectangle(pen, bounds);
            }
        }

        private void DrawMenuDropDownItemBackColor(System.Windows.Forms.ToolStripItemRenderEventArgs e)
        {
            // Same bounds as the highlight helper, filled with the normal item back color and
            // outlined in the border color.
            Rectangle bounds = new Rectangle(0, 0, (int)e.Graphics.VisibleClipBounds.Width, (int)e.Graphics.VisibleClipBounds.Height - 1);

            using (System.Drawing.SolidBrush brush =
                new SolidBrush(this.menuItemBackColor))

            e.Graphics.FillRectangle(brush, bounds);

            using (System.Drawing.Pen pen =
                new Pen(this.menuItemBorderColor))
            {
                e.Graphics.DrawRectangle(pen, bounds);
            }
        }
    }
}
