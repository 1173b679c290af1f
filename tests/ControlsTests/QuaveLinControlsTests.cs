/*
 * Checks two QuaveLin controls by reading their child controls directly. The LED's look is sampled
 * from one pixel of its first child's picture, and the frame's seven picture pieces are located by
 * name after its form is resized.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuaveLin.Controls;
using Xunit;

namespace ControlsTests
{
    public class QuaveLinControlsTests
    {
        /// <summary>
        /// Assumes the first child is a PictureBox holding a Bitmap, and compares lamps by the ARGB
        /// value of pixel (21, 21).
        /// </summary>
        static int Lamp(Indicator3DDepth led)
        {
            return ((Bitmap)((PictureBox)led.Controls[0]).Image).GetPixel(21, 21).ToArgb();
        }

        [Fact]
        public void EachLedColourLightsOnlyWhenOnAndEnabled()
        {
            var led = new Indicator3DDepth();
            var lit = new System.Collections.Generic.List<int>();
            foreach (Indicator3DDepth.LedColors colour in new[] { Indicator3DDepth.LedColors.Red, Indicator3DDepth.LedColors.Green, Indicator3DDepth.LedColors.Blue, Indicator3DDepth.LedColors.Yellow })
            {
                led.LedColor = colour;
                led.On = false;
                int dark = Lamp(led);
                led.On = true;
                // Each colour must change that pixel when switched on, fall back to its own dark
                // value when disabled, and light again when re-enabled. The four lit values must
                // all differ.
                Assert.NotEqual(dark, Lamp(led));
                lit.Add(Lamp(led));
                led.Enabled = false;
                Assert.Equal(dark, Lamp(led));
                led.Enabled = true;
                Assert.Equal(lit.Last(), Lamp(led));
            }
            Assert.Equal(4, lit.Distinct().Count());
        }

        [Fact]
        public void FrameLaysItsPiecesAroundTheResizedClientArea()
        {
            var form = new Form();
            var frame = new WindowFrame3DDepth();
            form.Controls.Add(frame);
            form.ClientSize = new Size(300, 200);

            // The expected bounds follow from 40 px pieces. The right corners start at 300 - 40 =
            // 260 and the bottom ones at 200 - 40 = 160. The edges fill the space between them:
            // 300 - 2 * 40 = 220 wide and 200 - 2 * 40 = 120 high.
            Assert.Equal(new Point(260, 0), frame.Controls["pictureBox_TR"].Location);
            Assert.Equal(new Point(0, 160), frame.Controls["pictureBox_BL"].Location);
            Assert.Equal(new Point(260, 160), frame.Controls["pictureBox_BR"].Location);
            Assert.Equal(new Rectangle(40, 0, 220, 40), frame.Controls["pictureBox_Top"].Bounds);
            Assert.Equal(new Rectangle(40, 160, 220, 40), frame.Controls["pictureBox_Bottom"].Bounds);
            Assert.Equal(new Rectangle(0, 40, 40, 120), frame.Controls["pictureBox_Left"].Bounds);
            Assert.Equal(new Rectangle(260, 40, 40, 120), frame.Controls["pictureBox_Right"].Bounds);
        }

        [Fact]
        public void FrameKeepsItsBackColor()
        {
            var frame = new WindowFrame3DDepth();
            frame.BackColor = Color.Red;
            // Any colour that is set is expected to be replaced by this fixed grey.
            Assert.Equal(Color.FromArgb(184, 188, 192), frame.BackColor);
        }
    }
}
