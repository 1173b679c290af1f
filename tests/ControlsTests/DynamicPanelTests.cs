/*
 * Tests DynamicPanel's frame drawing and its button styling. The drawing tests paint a 60 x 60
 * image of nine 20 px colour cells into a 64 x 64 white panel, render the panel and read single
 * pixels. Each expected colour therefore names the image cell that was scaled or copied to that
 * spot. The button test checks the built-in looks, then what a template passes on to buttons added
 * later.
 */
using System.Drawing;
using System.Windows.Forms;
using DynamicUILibrary;
using Xunit;

namespace ControlsTests
{
    public class DynamicPanelTests
    {
        // A 60 x 60 frame image whose nine 20 px cells each have their own colour.
        static readonly Color[,] Cells =
        {
            { Color.Red, Color.Lime, Color.Blue },
            { Color.Yellow, Color.Cyan, Color.Magenta },
            { Color.Orange, Color.Purple, Color.Navy },
        };

        /// <summary>
        /// Cell (row, col) fills x from col * 20 and y from row * 20; Magenta, Cells[1, 2], covers
        /// x 40 to 59 and y 20 to 39.
        /// </summary>
        static Bitmap NineCells()
        {
            var image = new Bitmap(60, 60);
            using (var g = Graphics.FromImage(image))
                for (int row = 0; row < 3; row++)
                    for (int col = 0; col < 3; col++)
                        using (var brush = new SolidBrush(Cells[row, col]))
                            g.FillRectangle(brush, col * 20, row * 20, 20, 20);
            return image;
        }

        // libgdiplus misdraws some pieces stretched along one axis only; at this size they come
        // out whole.
        static DynamicPanel Panel(Padding margin)
        {
            var panel = new DynamicPanel { Size = new Size(64, 64), BackColor = Color.White };
            panel.FrameImage = NineCells();
            panel.FrameMargin = margin;
            return panel;
        }

        /// <summary>
        /// Renders the whole control afresh on each call, so a read after a property change sees
        /// the new look.
        /// </summary>
        static Color At(Control control, int x, int y)
        {
            using (var shot = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(shot, new Rectangle(0, 0, control.Width, control.Height));
                return shot.GetPixel(x, y);
            }
        }

        /// <summary>
        /// Color equality also compares names and known-colour state, so a named colour and a pixel
        /// read with the same ARGB would differ; ToArgb compares only the value.
        /// </summary>
        static void Same(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void MarginsCutTheImageIntoCornersEdgesAndCentre()
        {
            var panel = Panel(new Padding(20));
            // With 20 px margins on 64 px, corners keep 20 px and the edges and centre span 20 to
            // 43, so 6 lands in a near corner or edge, 32 mid-way and 57 in a far corner or edge.
            Same(Color.Red, At(panel, 6, 6));
            Same(Color.Lime, At(panel, 32, 6));
            Same(Color.Blue, At(panel, 57, 6));
            Same(Color.Yellow, At(panel, 6, 32));
            Same(Color.Cyan, At(panel, 32, 32));
            Same(Color.Magenta, At(panel, 57, 32));
            Same(Color.Purple, At(panel, 32, 57));
            Same(Color.Navy, At(panel, 57, 57));
            // The expected minimum is the two opposite margins summed, 20 + 20 each way.
            Assert.Equal(new Size(40, 40), panel.MinimumSize);
        }

        [Fact]
        public void ZeroMarginsStretchTheWholeImage()
        {
            var panel = Panel(new Padding(0));
            // With no margins the 60 px image scales to 64, so pixels 6, 32 and 57 map near 5.6,
            // 30 and 53.4, inside Red, Cyan and Navy.
            Same(Color.Red, At(panel, 6, 6));
            Same(Color.Cyan, At(panel, 32, 32));
            Same(Color.Navy, At(panel, 57, 57));
        }

        [Fact]
        public void FrameOnlyLeavesTheCentreUnlessGuideLinesShow()
        {
            var panel = Panel(new Padding(20));
            panel.FrameOnly = true;
            Same(Color.White, At(panel, 32, 32));
            Same(Color.Lime, At(panel, 32, 6));

            // Expected here: a margin colour brings the centre back and draws lines along the
            // margins at x = 20 and y = 20.
            panel.FrameMarginColor = Color.Black;
            Same(Color.Cyan, At(panel, 32, 32));
            Same(Color.Black, At(panel, 32, 20));
            Same(Color.Black, At(panel, 20, 32));
        }

        [Fact]
        public void FrameCenterColorReadsTheCentrePiece()
        {
            Assert.Equal(Color.Transparent, new DynamicPanel().FrameCenterColor);
            Same(Color.Cyan, Panel(new Padding(20)).FrameCenterColor);
            Same(Color.Cyan, Panel(new Padding(0)).FrameCenterColor);
        }

        class DerivedButton : Button { }

        [Fact]
        public void ButtonsTakeTheBuiltInOrTemplateLook()
        {
            var panel = new DynamicPanel();
            var plain = new Button();
            panel.TemplateButtonInitialize = plain;
            Assert.Equal(new Size(132, 36), plain.Size);
            Assert.Equal(panel.TemplateButtonFontColor, plain.ForeColor);
            Assert.NotNull(plain.Image);
            Assert.Equal(ContentAlignment.TopLeft, plain.ImageAlign);

            var large = new Button();
            panel.TemplateButtonInitializeLarge = large;
            Assert.Equal(new Size(160, 48), large.Size);
            Assert.Equal(12F, large.Font.Size);
            Assert.NotNull(large.Image);

            var template = new Button { Size = new Size(90, 30), ForeColor = Color.Green, Image = new Bitmap(4, 4), Font = new Font("Verdana", 7F) };
            panel.TemplateButtonInitTemplate = template;
            var styled = new Button();
            panel.TemplateButtonInitialize = styled;
            Assert.Equal(template.Size, styled.Size);

            var added = new Button();
            var derived = new DerivedButton();
            panel.Controls.Add(added);
            panel.Controls.Add(derived);
            Assert.Equal(template.Size, added.Size);
            Assert.Equal(Color.Green, added.ForeColor);
            Assert.Same(template.Image, added.Image);
            Assert.Same(template.Font, added.Font);
            // A Button subclass takes neither the template's size nor its image.
            Assert.NotEqual(template.Size, derived.Size);
            Assert.Null(derived.Image);
        }
    }
}
