/*
 * The ribbon handlers act on the current selection in the active PowerPoint window. When shapes
 * are selected they work on those shapes, or on the child shapes when the selection is inside a
 * group; otherwise they work on every slide in the selection's slide range. Ribbon1_Load must run
 * first: it stores the Application in app, which every click handler reads, and it restores group,
 * menu, checkbox and tab visibility from the user settings that the click handlers write back and
 * save. Handlers add borderless rectangles or circles; clear text, fill, outline, shadow,
 * placeholders or whole slides; or paste a clipboard metafile and ungroup it into separate shapes.
 */
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Windows.Forms;
using System.Diagnostics;
using OneKeyTools.Properties;
using System;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace OneKeyTools
{
    public partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Holds at most one About window at a time; button1_Click reuses it while it is open and
        /// creates a new one only after it has been closed and disposed.
        /// </summary>
        private OK_About aboutForm = null;
        /// <summary>
        /// Null until Ribbon1_Load runs, so every click handler depends on Load having set it to
        /// the host PowerPoint application.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Application app;
        private System.Drawing.Bitmap blendBmp;

        /// <summary>
        /// RGB (each 0–255) to HSL packed as h + s*256 + l*65536, with h, s and l each on 0–255.
        /// </summary>
        private int Rgb2Hsl(int r, int g, int b)
        {
            // Scales each 0–255 channel to 0–1 so the standard HSL formulas can work on fractions.
            double R = r / 255.0, G = g / 255.0, B = b / 255.0;
            // Lightness, saturation and the hue sector all come from the largest and smallest of
            // the three scaled channels.
            double max = Math.Max(R, Math.Max(G, B)), min = Math.Min(R, Math.Min(G, B));
            // Hue and saturation default to 0, which is the result for a grey; lightness is the
            // midpoint of max and min, e.g. 128,128,128 gives l ≈ 0.502 and packs to 128 * 65536 =
            // 8388608.
            double h = 0, s = 0, l = (max + min) / 2;
            // When max equals min the colour is a grey, and d would be zero, so the hue and
            // saturation division is skipped.
            if (max != min)
            {
                double d = max - min;
                // Saturation uses a different denominator above and below half lightness, so it
                // stays within 0–1 for both light and dark colours.
                s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
                // Picks the hue sector from whichever channel is largest. For the red channel, 6
                // is added when G < B so that negative hues wrap round. For example, pure red
                // 255,0,0 has max = R and G == B, so h = 0; d = 1, l = 0.5 and s = 1/1 = 1.
                if (max == R) h = (G - B) / d + (G < B ? 6 : 0);
                else if (max == G) h = (B - R) / d + 2;
                else h = (R - G) / d + 4;
                // Hue was measured in sixths of the colour wheel (0 to just under 6); dividing by
                // 6 brings it to 0–1.
                h /= 6;
            }
            // Packs hue into the low byte, saturation into the next and lightness into the third;
            // pure red gives 0 + 255 * 256 + 128 * 65536 = 8453888, since Math.Round(127.5) rounds
            // to even and gives 128.
            return (int)Math.Round(h * 255) + (int)Math.Round(s * 255) * 256 + (int)Math.Round(l * 255) * 65536;
        }

        /// <summary>
        /// HSL (each 0–255) to the packed colour r + g*256 + b*65536; l 255 is white whatever the hue.
        /// </summary>
        private int Hsl2Rgb(int h, int s, int l)
        {
            // Scales the packed 0–255 components back to 0–1 fractions.
            double H = h / 255.0, S = s / 255.0, L = l / 255.0;
            // With zero saturation all three channels equal the lightness, so the result is a grey
            // and the hue is ignored.
            double r = L, g = L, b = L;
            if (S != 0)
            {
                // q is the upper and p the lower bound of the channel values; at l 255, L is 1, so
                // q = 1 and p = 2 - 1 = 1, which makes every channel 1 (white).
                double q = L < 0.5 ? L * (1 + S) : L + S - L * S, p = 2 * L - q;
                // Red, green and blue read the same hue curve shifted by +1/3, 0 and -1/3 of the
                // wheel respectively.
                r = HueToRgb(p, q, H + 1.0 / 3);
                g = HueToRgb(p, q, H);
                b = HueToRgb(p, q, H - 1.0 / 3);
            }
            // Packs red into the low byte, green into the next and blue into the third; for h 0, s
            // 255, l 128 this gives r ≈ 255, g 0, b 0, i.e. 255.
            return (int)Math.Round(r * 255) + (int)Math.Round(g * 255) * 256 + (int)Math.Round(b * 255) * 65536;
        }

        /// <summary>
        /// Returns one channel from the piecewise hue curve: it rises from p to q over the first
        /// sixth, holds q until one half, falls back to p by two thirds, and stays at p after that.
        /// </summary>
        private static double HueToRgb(double p, double q, double t)
        {
            // Inputs range from -1/3 to 4/3, so a single wrap by one turn is enough to bring t
            // into 0–1; for red's blue channel, -1/3 becomes 2/3.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            // Example for pure red (p 0, q 1): the green channel has t = 0, so this line returns 0
            // + 1 * 6 * 0 = 0.
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            // The red channel of pure red has t = 1/3, which falls here and returns q = 1, i.e.
            // 255 after scaling.
            if (t < 0.5) return q;
            // The falling edge is a mirror of the rising one; at exactly t = 2/3 the check fails
            // and p is returned, which gives blue 0 for pure red.
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        /// <summary>
        /// Shows or hides tab1 and saves the tab1 setting; the label says what the next click does.
        /// </summary>
        private void button247_Click(object sender, RibbonControlEventArgs e)
        {
            // The tab's current visibility decides the direction of the toggle, so the saved value
            // and the label always follow what is on screen.
            if (this.tab1.Visible)
            {
                this.tab1.Visible = false;
                Properties.Settings.Default.tab1 = 0;
                // The label names the opposite action, the same text that Ribbon1_Load sets when
                // tab1 is 0.
                this.button247.Label = "显示主卡";
            }
            else
            {
                this.tab1.Visible = true;
                Properties.Settings.Default.tab1 = 1;
                this.button247.Label = "隐藏主卡";
            }
            // Without saving, the changed setting would be lost when PowerPoint closes, and Load
            // would restore the old state.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The "替换" option: its checked state is saved to the Replace setting that Load reads.
        /// </summary>
        private void checkBox1_Click(object sender, RibbonControlEventArgs e)
        {
            // Stores 1 for checked and 0 otherwise; Ribbon1_Load treats any non-zero value as
            // checked.
            Properties.Settings.Default.Replace = this.checkBox1.Checked ? 1 : 0;
            Properties.Settings.Default.Save();
        }

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            // Every click handler reads app, so this assignment must come before any of them can
            // run.
            app = Globals.ThisAddIn.Application;
            #region 分组可见性
            // Setting g1 controls group2, not group1; the mapping is g1→group2, g2→group3,
            // g3→group4, g4→group1, g5→group7, g6→group6, g7→group8. Only 0 hides a group, and any
            // other value shows it.
            if (Properties.Settings.Default.g1 == 0)
            {
                this.group2.Visible = false;
            }
            else
            {
                this.group2.Visible = true;
            }
            if (Properties.Settings.Default.g2 == 0)
            {
                this.group3.Visible = false;
            }
            else
            {
                this.group3.Visible = true;
            }
            if (Properties.Settings.Default.g3 == 0)
            {
                this.group4.Visible = false;
            }
            else
            {
                this.group4.Visible = true;
            }
            if (Properties.Settings.Default.g4 == 0)
            {
                this.group1.Visible = false;
            }
            else
            {
                this.group1.Visible = true;
            }
            if (Properties.Settings.Default.g5 == 0)
            {
                this.group7.Visible = false;
            }
            else
            {
                this.group7.Visible = true;
            }
            if (Properties.Settings.Default.g6 == 0)
            {
                this.group6.Visible = false;
            }
            else
            {
                this.group6.Visible = true;
            }
            if (Properties.Settings.Default.g7 == 0)
            {
                this.group8.Visible = false;
            }
            else
            {
                this.group8.Visible = true;
            }
            #endregion
            #region 功能设置
            // 魔法
            if (Properties.Settings.Default.morph == 0)
            {
                // Only a stored 0 in morph hides menu26; any other value leaves it visible.
                this.menu26.Visible = false;
            }
            else
            {
                this.menu26.Visible = true;
            }
            // 替换
            if (Properties.Settings.Default.Replace == 0)
            {
                // Only sets the checkbox state here, so its Click handler does not fire and the
                // setting is not saved again.
                this.checkBox1.Checked = false;
            }
            else
            {
                this.checkBox1.Checked = true;
            }
            // tab1
            if (Properties.Settings.Default.tab1 == 0)
            {
                // Reaches the controls through Globals.Ribbons.Ribbon1 rather than this, but sets
                // the same tab visibility and button label pair that button247_Click writes.
                Globals.Ribbons.Ribbon1.tab1.Visible = false;
                Globals.Ribbons.Ribbon1.button247.Label = "显示主卡";
            }
            else
            {
                Globals.Ribbons.Ribbon1.tab1.Visible = true;
                Globals.Ribbons.Ribbon1.button247.Label = "隐藏主卡";
            }
            if (Properties.Settings.Default.tab2 == 0)
            {
                // tab2 has no toggle button in this class; only its stored setting decides whether
                // it is shown.
                Globals.Ribbons.Ribbon1.tab2.Visible = false;
            }
            else
            {
                Globals.Ribbons.Ribbon1.tab2.Visible = true;
            }
            #endregion
        }
        public void button1_Click(object sender, RibbonControlEventArgs e)
        {
            //注意方法:先创建一个窗体的实例,判断其是否被銷毀,如果未被销毁不允许继续打开该窗体
            if (aboutForm == null || aboutForm.IsDisposed)
            {
                aboutForm = new OK_About();
                // Reads the PowerPoint process's main window handle and wraps it in a
                // NativeWindow; the form is then shown without an owner.
                IntPtr ptr = Process.GetCurrentProcess().MainWindowHandle;
                NativeWindow wnd = NativeWindow.FromHandle(ptr);
                // Show is modeless, so the handler returns at once while the field keeps the
                // instance for the disposed check above.
                aboutForm.Show();
            }
        }
        public void splitButton3_Click(object sender, RibbonControlEventArgs e)
        {
            // The selection type picks the branch: shapes give one rectangle per shape, and
            // anything else gives one rectangle per slide in the slide range.
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.Slide slide = app.ActiveWindow.View.Slide;
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                // When the selection is inside a group, its child shapes are used, but the new
                // rectangles are still added to the slide's top-level shapes.
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                // Collects the name of each new rectangle so they can all be selected together at
                // the end.
                string[] names = new string[shapeRange.Count];
                for (int i = 1; i <= shapeRange.Count; i++)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape shape = shapeRange[i];
                    // Each rectangle copies the source shape's Left, Top, Width and Height, and
                    // then its rotation below, so it covers the same box.
                    Microsoft.Office.Interop.PowerPoint.Shape s = slide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle,
                        shape.Left, shape.Top, shape.Width, shape.Height);
                    // Hides the default outline, and weight 0 is set as well, so the new shape has
                    // no visible border.
                    if (s.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        s.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                    s.Line.Weight = 0;
                    s.Rotation = shape.Rotation;
                    names[i - 1] = s.Name;
                }
                // Selecting by the collected names replaces the user's selection with all the new
                // rectangles, ready for further editing.
                slide.Shapes.Range(names).Select(Microsoft.Office.Core.MsoTriState.msoTrue);
            }
            else
            {

                Microsoft.Office.Interop.PowerPoint.SlideRange slideRange = selection.SlideRange;
                // With a single slide, a 100 × 100 rectangle is placed at x = -100, just past the
                // left edge of the slide, and selected.
                if (selection.SlideRange.Count == 1)
                {
                   Microsoft.Office.Interop.PowerPoint.Shape shape = selection.SlideRange[1].Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, -100, 0, 100, 100);
                    if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                    shape.Line.Weight = 0;
                    shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue); 
                }
                else
                {
                    // With several slides, each one gets the same off-slide rectangle, but none is
                    // selected.
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in slideRange)
                    {
                       Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, -100, 0, 100, 100);
                        if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        }
                        shape.Line.Weight = 0;
                    }
                }
            }
        }

        public void button8_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                // In the shapes branch the selected shapes only pick the current slide; their
                // sizes and positions are not used.
                Microsoft.Office.Interop.PowerPoint.Slide slide = app.ActiveWindow.View.Slide;

                // The rectangle takes the full page size, e.g. 960 × 540 points on a 16:9 deck,
                // with its origin at the top-left corner.
                float width = app.ActivePresentation.PageSetup.SlideWidth;
                float height = app.ActivePresentation.PageSetup.SlideHeight;

                Microsoft.Office.Interop.PowerPoint.Shape s = slide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle,
                0, 0, width, height);
                if (s.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    s.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                }
                s.Line.Weight = 0;
                s.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
            }else
            {
                Microsoft.Office.Interop.PowerPoint.SlideRange slideRange = selection.SlideRange;

                float width = app.ActivePresentation.PageSetup.SlideWidth;
                float height = app.ActivePresentation.PageSetup.SlideHeight;

                // With one selected slide the full-page rectangle is also selected; with several,
                // each slide gets one and nothing is selected.
                if (selection.SlideRange.Count == 1)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape shape = selection.SlideRange[1].Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, width, height);
                    if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                    shape.Line.Weight = 0; shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
                }
                else
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in slideRange)
                    {
                        Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, width, height);
                        if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        }
                        shape.Line.Weight = 0;
                    }
                }
            }
        }

        public void button9_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.Slide slide = app.ActiveWindow.View.Slide;
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                string[] names = new string[shapeRange.Count];
                for (int i = 1; i <= shapeRange.Count; i++)
                {
                    Microsoft.Office.Interop.PowerPoint.Shape shape = shapeRange[i];
                    float diameter = 0;
                    // The diameter is the shorter side, so the circle fits inside the shape's box:
                    // 200 × 120 gives a 120-point circle.
                    if(shape.Width>=shape.Height)
                    {
                        diameter = shape.Height;
                    }else
                    {
                        diameter = shape.Width;
                    }
                    // The circle shares the source shape's top-left corner; unlike the rectangle
                    // handler, rotation is not copied.
                    Microsoft.Office.Interop.PowerPoint.Shape s = slide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeOval,
                        shape.Left, shape.Top, diameter, diameter);
                    if (s.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        s.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                    s.Line.Weight = 0;
                    names[i - 1] = s.Name;
                }
                slide.Shapes.Range(names).Select(Microsoft.Office.Core.MsoTriState.msoTrue);
            }
            else
            {
                Microsoft.Office.Interop.PowerPoint.SlideRange slideRange = selection.SlideRange;
                if (selection.SlideRange.Count == 1)
                {
                    // Without a shape selection, a 100-point circle is placed at x = -100, y =
                    // 100, left of the slide edge.
                    Microsoft.Office.Interop.PowerPoint.Shape shape = selection.SlideRange[1].Shapes.AddShape(MsoAutoShapeType.msoShapeOval, -100, 100, 100, 100);
                    if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                    }
                    shape.Line.Weight = 0;
                    shape.Select(Microsoft.Office.Core.MsoTriState.msoTrue);
                }
                else
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in slideRange)
                    {
                        Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, -100, 100, 100, 100);
                        if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        }
                        shape.Line.Weight = 0;
                    }
                }
            }
        }

        public void button12_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                // Deletes from the last index down, because deleting forwards shifts later shapes
                // down. With three shapes, deleting index 1 and then index 2 would remove the
                // first and third and leave the second.
                for (int i = shapeRange.Count; i >= 1; i--)
                {
                    shapeRange[i].Delete();
                }
            }
            else
            {
                // Any non-shape selection deletes every shape, including placeholders, on every
                // slide in the slide range.
                Microsoft.Office.Interop.PowerPoint.SlideRange slideRange = selection.SlideRange;
                foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in slideRange)
                {
                    for (int i = slide.Shapes.Count; i >= 1; i--)
                    {
                        // Shapes are again deleted in reverse, so each index stays valid while the
                        // collection shrinks.
                        slide.Shapes[i].Delete();
                    }
                }
            }
        }

        public void button13_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            // Only a shape or slide selection is handled; a text cursor or an empty selection
            // falls through to the message at the end.
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                for (int i = 1; i <= shapeRange.Count; i++)
                {
                    // A group itself has no text to clear, so its GroupItems are visited and each
                    // member's text frame is cleared.
                    if (shapeRange[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= shapeRange[i].GroupItems.Count; j++)
                        {
                            if (shapeRange[i].GroupItems[j].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                // DeleteText empties the text but keeps the text frame and the
                                // shape.
                                shapeRange[i].GroupItems[j].TextFrame.DeleteText();
                            }
                        }
                    }
                    else if (shapeRange[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        shapeRange[i].TextFrame.DeleteText();
                    }
                }
            }else if(selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                // With slides selected, every shape on each slide is cleared in the same way, with
                // groups expanded into their items.
                foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in selection.SlideRange)
                {
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        if (slide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= slide.Shapes[i].GroupItems.Count; j++)
                            {
                                if (slide.Shapes[i].GroupItems[j].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    slide.Shapes[i].GroupItems[j].TextFrame.DeleteText();
                                }
                            }
                        }
                        else if (slide.Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            if (slide.Shapes[i].HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                             {
                                 slide.Shapes[i].TextFrame.DeleteText();
                             }
                         }
                    }
                }
            }
            else
            {
                // The message asks the user to select text boxes, or slides that contain them.
                MessageBox.Show("请选中文本框或包含文本框的幻灯片");
            }
        }

        public void button14_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                // Only the shapes branch reads the view's slide; the slide sorter view has none.
                Slide slide = app.ActiveWindow.View.Slide;
                // The shapes branch removes every placeholder on the current slide, not just the
                // selected shapes; the loop runs backwards so each index stays valid.
                for (int i = slide.Shapes.Placeholders.Count; i >= 1; i--)
                {
                    slide.Shapes.Placeholders[i].Delete();
                }
            }
            else
            {
                // Any other selection type, text included, removes all placeholders from each
                // slide in the slide range.
                Microsoft.Office.Interop.PowerPoint.SlideRange slideRange = selection.SlideRange;
                foreach (Microsoft.Office.Interop.PowerPoint.Slide s in slideRange)
                {
                    for (int i = s.Shapes.Placeholders.Count; i >= 1; i--)
                    {
                        s.Shapes.Placeholders[i].Delete();
                    }
                }
            }
        }

        public void button15_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                for (int i = 1; i <= shapeRange.Count; i++)
                {
                    // Fill is turned off on each member of a group rather than on the group shape
                    // itself.
                    if (shapeRange[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= shapeRange[i].GroupItems.Count; j++)
                        {
                            Microsoft.Office.Interop.PowerPoint.Shape shape = shapeRange[i].GroupItems[j];
                            // Only a visible fill is changed; shapes whose fill is already hidden
                            // are left alone.
                            if (shape.Fill.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                            }
                        }
                    }
                    else
                    {
                        if (shapeRange[i].Fill.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            shapeRange[i].Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        }
                    }
                }
            }
            else if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in selection.SlideRange)
                {
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        if (slide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= slide.Shapes[i].GroupItems.Count; j++)
                            {
                                Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes[i].GroupItems[j];
                                if (shape.Fill.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                }
                            }
                        }
                        else
                        {
                           if(slide.Shapes[i].Fill.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                slide.Shapes[i].Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                            }
                            
                        }
                    }
                }
            }
            else
            {
                // Shown for any selection that is neither shapes nor slides, for example a text
                // cursor.
                MessageBox.Show("请选中形状或包含形状的幻灯片");
            }
        }

        public void button16_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                for (int i = 1; i <= shapeRange.Count; i++)
                {
                    if (shapeRange[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= shapeRange[i].GroupItems.Count; j++)
                        {
                            Microsoft.Office.Interop.PowerPoint.Shape shape = shapeRange[i].GroupItems[j];
                            // When an outline is visible it is hidden and its weight is set to 0,
                            // the same borderless state the shape-adding handlers use.
                            if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                shape.Line.Weight = 0;
                            }
                        }
                    }
                    else
                    {
                        if (shapeRange[i].Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            shapeRange[i].Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                            shapeRange[i].Line.Weight = 0;
                        }
                    }
                }
            }
            else if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in selection.SlideRange)
                {
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        if (slide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= slide.Shapes[i].GroupItems.Count; j++)
                            {
                                Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes[i].GroupItems[j];
                                if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    shape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                    shape.Line.Weight = 0;
                                }
                            }
                        }
                        else
                        {
                            // Shapes with no visible outline are skipped entirely, so their line
                            // weight is left unchanged.
                            if (slide.Shapes[i].Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                slide.Shapes[i].Line.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                slide.Shapes[i].Line.Weight = 0;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请选中形状或包含形状的幻灯片");
            }
        }

        public void button17_Click(object sender, RibbonControlEventArgs e)
        {
            Microsoft.Office.Interop.PowerPoint.Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                Microsoft.Office.Interop.PowerPoint.ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                {
                    shapeRange = selection.ChildShapeRange;
                }
                for (int i = 1; i <= shapeRange.Count; i++)
                {
                    if (shapeRange[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                    {
                        for (int j = 1; j <= shapeRange[i].GroupItems.Count; j++)
                        {
                            Microsoft.Office.Interop.PowerPoint.Shape shape = shapeRange[i].GroupItems[j];
                            // Only the shadow's visibility is switched off; its other settings are
                            // left on the shape.
                            if (shape.Shadow.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                shape.Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                            }
                        }
                    }
                    else
                    {
                        // Shapes that are not groups are handled directly, and only when their
                        // shadow is currently visible.
                        if (shapeRange[i].Shadow.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            shapeRange[i].Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        }
                    }
                }
            }
            else if (selection.Type == Microsoft.Office.Interop.PowerPoint.PpSelectionType.ppSelectionSlides)
            {
                foreach (Microsoft.Office.Interop.PowerPoint.Slide slide in selection.SlideRange)
                {
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        if (slide.Shapes[i].Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
                        {
                            for (int j = 1; j <= slide.Shapes[i].GroupItems.Count; j++)
                            {
                                Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes[i].GroupItems[j];
                                if (shape.Shadow.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                                {
                                    shape.Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                                }
                            }
                        }
                        else
                        {
                            if (slide.Shapes[i].Shadow.Visible == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                slide.Shapes[i].Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请选中形状或包含形状的幻灯片");
            }
        }

        public void splitButton4_Click(object sender, RibbonControlEventArgs e)
        {
            // The clipboard must contain an enhanced metafile; otherwise the user is asked to copy
            // the material first.
            if (Clipboard.ContainsData("EnhancedMetafile"))
            {
                // The paste goes onto the slide shown in the active view.
                Microsoft.Office.Interop.PowerPoint.Slide slide = app.ActiveWindow.View.Slide;

                // PasteSpecial returns a ShapeRange; item 1 is the pasted metafile picture.
                Microsoft.Office.Interop.PowerPoint.Shape s = 
                    slide.Shapes.PasteSpecial(Microsoft.Office.Interop.PowerPoint.PpPasteDataType.ppPasteEnhancedMetafile,
                    MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];

                // The first Ungroup turns the metafile picture into a drawing group, and the
                // second splits that group into separate shapes.
                Microsoft.Office.Interop.PowerPoint.ShapeRange sr = s.Ungroup().Ungroup();
                // Removes the first shape of the ungrouped result; the remaining pieces stay on
                // the slide as separate, editable shapes.
                sr[1].Delete();
            }
            else
            {
                MessageBox.Show("请先复制素材");
            }
        }

        public void button18_Click(object sender, RibbonControlEventArgs e)
        {
            // Follows the same steps as splitButton4_Click: a metafile is required on the
            // clipboard, otherwise the message is shown.
            if (Clipboard.ContainsData("EnhancedMetafile"))
            {
                Microsoft.Office.Interop.PowerPoint.Slide slide = app.ActiveWindow.View.Slide;

                Microsoft.Office.Interop.PowerPoint.Shape s =
                    slide.Shapes.PasteSpecial(Microsoft.Office.Interop.PowerPoint.PpPasteDataType.ppPasteEnhancedMetafile,
                    MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];

                // The double Ungroup again converts the pasted picture into its separate drawing
                // shapes.
                Microsoft.Office.Interop.PowerPoint.ShapeRange sr = s.Ungroup().Ungroup();
                sr[1].Delete();
            }
            else
            {
                MessageBox.Show("请先复制素材");
            }
        }

        public void button19_Click(object sender, RibbonControlEventArgs e)
        {
            if (Clipboard.ContainsData("EnhancedMetafile"))
            {
                Microsoft.Office.Interop.PowerPoint.Slide slide = app.ActiveWindow.View.Slide;

                Microsoft.Office.Interop.PowerPoint.Shape s =
                    slide.Shapes.PasteSpecial(Microsoft.Office.Interop.PowerPoint.PpPasteDataType.ppPasteEnhancedMetafile,
                    MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];

                // Ungroups in the same way as the two handlers above, but then rejoins the pieces.
                Microsoft.Office.Interop.PowerPoint.ShapeRange sr = s.Ungroup().Ungroup();
                sr[1].Delete();
                // The pieces are regrouped only when the range reports more than one shape,
                // because Group needs at least two shapes.
                int len = sr.Count;
                if (len != 1)
                {
                    // Grouping keeps the converted pieces together, so they move and scale as one
                    // object.
                    sr.Group();
                }
            }
            else
            {
                MessageBox.Show("请先复制素材");
            }
        }
    }
}
