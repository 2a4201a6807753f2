/*
 * Checks each drawing tool by dragging, clicking and typing on a blank capture and reading pixels
 * back. It covers lines, ellipses, rectangles and arrows in the preference colours and width, and
 * text that stays an overlay until OK burns it in. It also covers cropping clipped to the picture,
 * dropping the tool, and undo stepping back one change at a time. The constructor fixes the shared
 * preferences and empties the shared undo stack so every test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SmartShot.Settings;
using SmartShot.Undo;
using Xunit;

namespace SmartShot.Tests
{
    public class DrawingTests
    {
        /// <summary>
        /// Pixels are compared as ARGB integers because Color equality also compares whether a
        /// colour is named, and GetPixel returns unnamed colours.
        /// </summary>
        private static readonly int Red = Color.Red.ToArgb(), Blue = Color.Blue.ToArgb(), White = Color.White.ToArgb();

        /// <summary>
        /// With line red, fill blue and width 3, a line centred on row 50 covers rows 49 to 51,
        /// which the pixel checks below rely on.
        /// </summary>
        public DrawingTests()
        {
            PreferencesSet.Instance.LineColor = Color.Red;
            PreferencesSet.Instance.FillColor = Color.Blue;
            PreferencesSet.Instance.TextColor = Color.Yellow;
            PreferencesSet.Instance.LineWidth = 3;
            PreferencesSet.Instance.TextFont = SystemFonts.DefaultFont;
            // The undo list is shared by the whole program; each test starts with it empty.
            ((Stack<UndoItem>)typeof(UndoManager).GetField("items", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(UndoManager.Instance)).Clear();
        }

        private static int At(App app, int x, int y)
        {
            return ((Bitmap)app.Box.Image).GetPixel(x, y).ToArgb();
        }

        private static Bitmap Copy(Image image)
        {
            return (Bitmap)image.Clone();
        }

        /// <summary>
        /// Compares every pixel, so a single changed pixel anywhere fails the test.
        /// </summary>
        private static void AssertSame(Bitmap expected, Image actual)
        {
            Assert.Equal(expected.Size, actual.Size);
            for (var x = 0; x < expected.Width; x++)
                for (var y = 0; y < expected.Height; y++)
                    Assert.Equal(expected.GetPixel(x, y), ((Bitmap)actual).GetPixel(x, y));
        }

        [Fact]
        public void LinesAreDrawnInTheLineColourAndWidthAndKept()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                app.Click("buttonLine");
                app.Drag(20, 50, 180, 50);
                // Row 51 is the edge of the 3-pixel line; row 54 is clear of it.
                Assert.Equal(Red, At(app, 100, 51));
                Assert.Equal(White, At(app, 100, 54));
                app.Drag(100, 10, 100, 110);
                Assert.Equal(Red, At(app, 101, 90));
                // The first line is still there after the second drag, so each shape stays in the
                // image.
                Assert.Equal(Red, At(app, 30, 50));
            }
        }

        [Fact]
        public void EllipseIsFilledAndOutlined()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                app.Click("buttonEllipse");
                app.Drag(20, 20, 120, 80);
                // (70, 50) is the centre of the 100 by 60 box, (20, 50) its leftmost point on the
                // outline, and (23, 23) a corner of the box that the ellipse does not cover.
                Assert.Equal(Blue, At(app, 70, 50));
                Assert.Equal(Red, At(app, 20, 50));
                Assert.Equal(White, At(app, 23, 23));
            }
        }

        [Fact]
        public void RectangleIsFilledAndOutlinedWhicheverWayItIsDragged()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                app.Click("buttonRectangle");
                // Dragged from bottom-right to top-left, the rectangle still spans (20, 20) to
                // (120, 80), with both corners on the outline and (125, 85) outside.
                app.Drag(120, 80, 20, 20);
                Assert.Equal(Blue, At(app, 70, 50));
                Assert.Equal(Red, At(app, 20, 20));
                Assert.Equal(Red, At(app, 120, 80));
                Assert.Equal(White, At(app, 125, 85));
            }
        }

        [Fact]
        public void ArrowHeadPointsAtTheReleasePoint()
        {
            using (var app = new App())
            {
                app.CaptureBlank();
                app.Click("buttonArrowTool");
                // Rightwards: the head is wide near the tip at 180, the tail is a thin line.
                app.Drag(20, 30, 180, 30);
                // Four pixels off the shaft is red only inside the head near the tip, while the
                // 3-pixel tail leaves that row white.
                Assert.Equal(Red, At(app, 166, 34));
                Assert.Equal(White, At(app, 30, 34));
                // Leftwards: the head sits at the left end.
                app.Drag(180, 90, 20, 90);
                Assert.Equal(Red, At(app, 34, 94));
                Assert.Equal(White, At(app, 170, 94));
            }
        }

        [Fact]
        public void TextIsTypedEditedAndBurnedInByOk()
        {
            using (var app = new App())
            {
                var before = Copy(app.CaptureBlank());
                app.Click("buttonText");
                app.ClickAt(20, 20);
                app.Type("Ab");
                app.Key(Keys.Return);
                app.Type("cdefx");
                app.Key(Keys.Back);
                // Until OK the text is only drawn over the picture.
                AssertSame(before, app.Box.Image);

                // The typed text is "Ab", a new line and "cdef", since Back removed the x.
                var text = app.Box.CurrentTool.GetToolRectangle();
                using (var g = Graphics.FromImage(before))
                {
                    // Measured on the screen while typing, so a pixel either way is allowed.
                    var size = g.MeasureString("Ab" + Environment.NewLine + "cdef", PreferencesSet.Instance.TextFont);
                    Assert.InRange(text.Width, (int)size.Width - 1, (int)size.Width + 1);
                    Assert.InRange(text.Height, (int)size.Height - 1, (int)size.Height + 1);
                }
                // Clicking just below the right end of the text burns it in, as the checks below
                // show.
                app.ClickAt(text.Right - 5, text.Bottom + 5);

                // The burned-in box reaches past the text: the fill shows one pixel past its
                // bottom-right corner and the outline three pixels past it.
                Assert.Equal(Blue, At(app, text.Right + 1, text.Bottom + 1));
                Assert.Equal(Red, At(app, text.Right + 3, text.Bottom + 3));
                // The glyphs are smoothed into the fill, so yellowish pixels are counted.
                var yellow = 0;
                for (var x = text.Left; x < text.Right; x++)
                    for (var y = text.Top; y < text.Bottom; y++)
                    {
                        var c = ((Bitmap)app.Box.Image).GetPixel(x, y);
                        yellow += c.R > 128 && c.G > 128 && c.B < 128 ? 1 : 0;
                    }
                Assert.True(yellow > 10);
                // ToolX back at -1 means the text tool holds no pending text after burning.
                Assert.Equal(-1, app.Box.CurrentTool.ToolX);
            }
        }

        [Fact]
        public void CropKeepsExactlyTheSelectionClippedToThePicture()
        {
            using (var app = new App())
            {
                var image = app.CaptureBlank();
                // Puts one distinct pixel in each column at row x % height so a crop off by one
                // pixel is caught; FromArgb takes components up to 255, so this needs a picture at
                // most 256 pixels wide.
                for (var x = 0; x < image.Width; x++)
                    image.SetPixel(x, x % image.Height, Color.FromArgb(x, 255 - x, x / 2));
                var original = Copy(image);
                app.Click("buttonCrop");

                // A selection with no area leaves the picture as it is.
                app.ClickAt(60, 60);
                app.ClickAt(50, 68);
                // Assert.Same shows the very same Bitmap object is still in the box, so the crop
                // returned before cloning.
                Assert.Same(image, app.Box.Image);

                app.Drag(30, 10, 90, 50);
                // The drag selects 60 by 40 at (30, 10); the click below its bottom-right corner
                // applies it.
                app.ClickAt(80, 58);
                AssertSame(original.Clone(new Rectangle(30, 10, 60, 40), original.PixelFormat), app.Box.Image);

                // The OK button is kept inside the shrunken picture.
                app.Drag(40, 20, 300, 300);
                // The picture is now 60 by 40, so the 260 by 280 selection at (40, 20) clips to 20
                // by 20.
                app.ClickAt(50, 32);
                Assert.Equal(new Size(20, 20), app.Box.Image.Size);
            }
        }

        [Fact]
        public void DroppingTheToolStopsDrawing()
        {
            using (var app = new App())
            {
                var before = Copy(app.CaptureBlank());
                app.Click("buttonLine");
                // Presses without releasing, then drops the tool mid-drag; nothing may reach the
                // picture afterwards.
                app.Mouse("OnMouseDown", 10, 10);
                app.Click("buttonNoTool");
                Assert.Null(app.Box.CurrentTool);
                app.Drag(10, 10, 150, 90);
                AssertSame(before, app.Box.Image);
            }
        }

        [Fact]
        public void UndoRevertsOneChangePerPressBackToTheCapture()
        {
            using (var app = new App())
            {
                var image = app.CaptureBlank();
                // A partly transparent pixel checks that undo brings back exact ARGB values, not
                // just colours.
                image.SetPixel(0, 0, Color.FromArgb(100, 10, 20, 30));
                var captured = Copy(image);
                // Both shapes reach past the picture's edges, where the kept area is clipped.
                app.Click("buttonRectangle");
                app.Drag(1, 1, 60, 40);
                app.Click("buttonLine");
                app.Drag(50, 30, 199, 119);
                var shapes = Copy(app.Box.Image);
                app.Click("buttonCrop");
                app.Drag(10, 10, 100, 60);
                app.ClickAt(90, 68);
                var cropped = Copy(app.Box.Image);
                app.Click("buttonText");
                app.ClickAt(5, 5);
                app.Type("x");
                var text = app.Box.CurrentTool.GetToolRectangle();
                app.ClickAt(text.Right - 5, text.Bottom + 5);

                // Undo goes newest first: text, crop, line, rectangle; the fifth press, with the
                // stack empty, must leave the capture unchanged.
                app.Click("buttonUndo");
                AssertSame(cropped, app.Box.Image);
                app.Click("buttonUndo");
                AssertSame(shapes, app.Box.Image);
                app.Click("buttonUndo");
                app.Click("buttonUndo");
                AssertSame(captured, app.Box.Image);
                app.Click("buttonUndo");
                AssertSame(captured, app.Box.Image);
            }
        }
    }
}
