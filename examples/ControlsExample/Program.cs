/*
 * Builds one window and runs it. A WindowFrame3DDepth on the form holds a GestureControl with
 * three GesturePages: home, one page on its right and one below it, each linked back to home. Home
 * carries four Indicator3DDepth LEDs and a TouchFlip fed by an ImageList. The lower page holds a
 * DynamicPanel whose frame image is generated and whose buttons it styles. Handlers are subscribed
 * last, just before Application.Run, and write to the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DaldaRex;
using DynamicUILibrary;
using QuaveLin.Controls;

namespace ControlsExample
{
    /// <summary>
    /// Shows the libraries at work: a 3D window frame around gesture pages holding LEDs, a
    /// TouchFlip and a framed DynamicPanel; each event subscribed prints one line.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Returns a new bitmap cleared to border, with the rectangle inset 8 px on each side
        /// painted in fill. At 48 x 48 the fill spans 8 to 39 on both axes; at 16 x 16 the inset
        /// size is 0, so the image is plain border colour. The caller owns the bitmap.
        /// </summary>
        static Bitmap Filled(int width, int height, Color border, Color fill)
        {
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image))
            using (var brush = new SolidBrush(fill))
            {
                g.Clear(border);
                g.FillRectangle(brush, 8, 8, width - 16, height - 16);
            }
            return image;
        }

        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "Controls example", ClientSize = new Size(800, 600) };
            var frame = new WindowFrame3DDepth();
            // Anchored on all four sides, so it keeps its distance to each edge of its parent when
            // that resizes.
            var gestures = new GestureControl
            {
                Location = new Point(40, 40),
                Size = new Size(720, 520),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ExtendedGestures = true,
            };
            frame.Controls.Add(gestures);
            form.Controls.Add(frame);

            var home = new GesturePage { BackColor = Color.White };
            var right = new GesturePage { BackColor = Color.LightYellow };
            var below = new GesturePage { BackColor = Color.Honeydew };
            // Links go in pairs, so each move has a matching move back; a page with no link in a
            // direction has nothing to shift to.
            home.NextRight = right;
            right.NextLeft = home;
            home.NextDown = below;
            below.NextUp = home;
            gestures.Pages.AddRange(new[] { home, right, below });
            // HOME is where a shift home lands; SelectedPage is the page shown first.
            gestures.HOME = home;
            gestures.SelectedPage = home;
            right.Controls.Add(new Label { Text = "Right page: swipe right to go back", AutoSize = true, Location = new Point(20, 20) });

            // Home: the four LEDs, red and blue on, yellow on but disabled, and a TouchFlip.
            var colours = new[] { Indicator3DDepth.LedColors.Red, Indicator3DDepth.LedColors.Green, Indicator3DDepth.LedColors.Blue, Indicator3DDepth.LedColors.Yellow };
            for (int i = 0; i < colours.Length; i++)
            {
                // On is false only at i = 1, green; the LEDs step 60 px across, at x 20, 80, 140
                // and 200.
                var led = new Indicator3DDepth { LedColor = colours[i], On = i != 1, Location = new Point(20 + i * 60, 20) };
                home.Controls.Add(led);
                if (colours[i] == Indicator3DDepth.LedColors.Yellow)
                    led.Enabled = false;
            }
            var images = new ImageList();
            foreach (Color colour in new[] { Color.Tomato, Color.MediumSeaGreen, Color.SteelBlue })
                images.Images.Add(Filled(16, 16, colour, colour));
            // MenuList and ImageList both hold three items.
            var flip = new TouchFlip { Location = new Point(20, 90), Size = new Size(96, 96), MenuList = new[] { "One", "Two", "Three" }, ImageList = images };
            home.Controls.Add(flip);

            // Below: a framed DynamicPanel styling its buttons.
            var panel = new DynamicPanel
            {
                Location = new Point(20, 20),
                Size = new Size(420, 260),
                FrameImage = Filled(48, 48, Color.SlateGray, Color.Lavender),
                FrameMargin = new Padding(16),
                FrameMarginColor = Color.Orange,
            };
            var standard = new Button { Text = "Standard", Location = new Point(24, 24) };
            panel.TemplateButtonInitialize = standard;
            var large = new Button { Text = "Large", Location = new Point(24, 80) };
            panel.TemplateButtonInitializeLarge = large;
            panel.Controls.Add(standard);
            panel.Controls.Add(large);
            // The tests expect that a Button added after a template is set copies its size,
            // colour, image and font, so the button added next looks like Large.
            panel.TemplateButtonInitTemplate = large;
            panel.Controls.Add(new Button { Text = "Added later", Location = new Point(200, 80) });
            below.Controls.Add(panel);

            gestures.PageShifted += (direction, fromPage, toPage) => Console.WriteLine("PageShifted " + direction);
            gestures.PageExtension += direction => Console.WriteLine("PageExtension " + direction);
            gestures.ContentShift += (target, angle, distance) => Console.WriteLine("ContentShift angle " + angle + " distance " + distance);
            gestures.TouchIsContent += () => Console.WriteLine("TouchIsContent");
            // A lambda with a ref parameter must type all of its parameters; handled is left
            // unchanged here.
            gestures.GestureCircle += (Control source, bool clockwise, ref bool handled) => Console.WriteLine("GestureCircle " + (clockwise ? "clockwise" : "anticlockwise"));
            gestures.TouchTap += (source, location) => Console.WriteLine("TouchTap " + location);
            gestures.TouchSteered += (source, location, angle16, distance) => Console.WriteLine("TouchSteered sector " + angle16 + " distance " + distance);
            flip.SelectionChanged += (sender, oldIndex, newIndex) => Console.WriteLine("SelectionChanged " + oldIndex + " -> " + newIndex);
            flip.Tapped += sender => Console.WriteLine("Tapped");
            flip.TouchActive += sender => Console.WriteLine("TouchActive");

            Application.Run(form);
        }
    }
}
