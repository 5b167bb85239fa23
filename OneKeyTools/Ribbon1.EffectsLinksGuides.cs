/*
 * Ribbon click handlers drive PowerPoint through the shared app object: each one reads the active
 * window's selection, works on the shapes or slides it holds, and reports back only through
 * message boxes. Two handlers build long-shadow pictures by giving a shape, or a copy of a text
 * box, a deep oblique extrusion, then copying it and pasting it back as a PNG that is cropped,
 * filled and placed to the shape's right. Two handlers add spin animations to the slide's main
 * sequence. Others start a process, open web addresses or show a Text_Unity window. The last two
 * draw dashed guide lines that split a slide or shape into thirds.
 */
namespace OneKeyTools {
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Tools.Ribbon;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Ribbon1 : RibbonBase {

        /// <summary>
        /// Turns each selected shape into a long-shadow picture. The shape gets a flat extrusion,
        /// is copied, and is pasted back onto the view's slide as a PNG. The PNG is cropped to a
        /// frame around the shape, given a grey fill and a rounded-rectangle outline, and set to
        /// the shape's right. The shape's 3-D is then switched off, so only the picture keeps the
        /// shadow. When the pick is inside a group, the child range is used instead of the group.
        /// </summary>
        public void button75_Click(object sender, RibbonControlEventArgs e) {
            Selection selection = app.ActiveWindow.Selection;
            Slide slide = app.ActiveWindow.View.Slide;
            // With nothing selected only a prompt is shown, and no shape is changed.
            if (selection.Type == PpSelectionType.ppSelectionNone) {
                MessageBox.Show("请先选中形状");
            } else {
                ShapeRange shapes = selection.ShapeRange;
                if (selection.HasChildShapeRange) {
                    shapes = selection.ChildShapeRange;
                }
                // The count is taken once, before any pasting starts. All loops run from 1 because
                // COM collections are 1-based.
                int Count = shapes.Count;
                List<string> ShapeNames = new List<string>();
                List<string> NewNames = new List<string>();
                for (int j = 1; j <= shapes.Count; j++) {
                    // Each selected shape carries a temporary suffix while it is worked on; for
                    // example, "Rect" becomes "Rect_1". Pasting replaces the selection, but the
                    // ShapeRange keeps its shapes.
                    ShapeNames.Add(shapes[j].Name);
                    shapes[j].Name = shapes[j].Name + "_" + j;
                    NewNames.Add(shapes[j].Name);
                }
                // Rotated shapes are counted because their crops are computed from the unrotated
                // Width and Height. The closing message reports how many may need cropping by
                // hand.
                int rotatedCount = 0;
                for (int j = 1; j <= Count; j++) {
                    // Take the shape from the range, which also holds shapes picked inside a group
                    // that a slide-level lookup by name cannot reach.
                    Shape shape = shapes[j];
                    if (shape.Rotation != 0f) {
                        rotatedCount++;
                    }
                    // The preset camera sets the oblique direction, and the three rotations are
                    // then zeroed. A 1500-point depth with both bevels removed turns the extrusion
                    // into a long flat band trailing from the shape.
                    shape.ThreeD.Visible = MsoTriState.msoTrue;
                    shape.ThreeD.PresetMaterial = MsoPresetMaterial.msoMaterialFlat;
                    shape.ThreeD.SetPresetCamera(MsoPresetCamera.msoCameraObliqueBottomRight);
                    shape.ThreeD.RotationX = 0f;
                    shape.ThreeD.RotationY = 0f;
                    shape.ThreeD.RotationZ = 0f;
                    shape.ThreeD.Depth = 1500f;
                    shape.ThreeD.BevelBottomType = MsoBevelType.msoBevelNone;
                    shape.ThreeD.BevelTopType = MsoBevelType.msoBevelNone;
                    shape.Copy();
                    // ppPastePNG makes the pasted copy a picture, and element [1] of the returned
                    // range is that picture. The picture is larger than the shape because it also
                    // holds the extrusion.
                    Shape picture = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                    // Negative crops widen the frame on the left and top by 0.3 of the shape's
                    // size. For example, a 90x90 shape with a 300x300 picture gets CropRight = 300
                    // - 120 = 180 and CropLeft = -27, which leaves a frame 147 points wide.
                    if (picture.Width == picture.Height) {
                        picture.PictureFormat.CropRight = picture.Width - ((shape.Width * 4f) / 3f);
                        picture.PictureFormat.CropBottom = picture.Height - ((shape.Height * 4f) / 3f);
                        picture.PictureFormat.CropLeft = -shape.Width * 0.3f;
                        picture.PictureFormat.CropTop = -shape.Height * 0.3f;
                    } else if (picture.Width > picture.Height) {
                        float widthDiff = shape.Width - shape.Height;
                        picture.PictureFormat.CropRight = (picture.Width - shape.Width) - (shape.Width / 3f);
                        picture.PictureFormat.CropBottom = (picture.Height - shape.Height) - (shape.Width / 3f) - (widthDiff / 2f);
                        picture.PictureFormat.CropLeft = -shape.Width * 0.3f;
                        picture.PictureFormat.CropTop = -(shape.Width / 3f) - ((shape.Width - shape.Height) / 2f);
                    } else {
                        float heightDiff = shape.Height - shape.Width;
                        picture.PictureFormat.CropRight = (picture.Width - shape.Width) - (shape.Height / 3f) - (heightDiff / 2f);
                        picture.PictureFormat.CropBottom = (picture.Height - shape.Height) - (shape.Height / 3f);
                        picture.PictureFormat.CropLeft = -(shape.Height / 3f) - ((shape.Height - shape.Width) / 2f);
                        picture.PictureFormat.CropTop = -shape.Height * 0.3f;
                    }
                    // The fill shows through the transparent parts of the PNG. Its red, green and
                    // blue channels are equal, so the byte order of RGB does not matter here.
                    // Changing AutoShapeType then gives the picture's frame rounded corners.
                    picture.Fill.Visible = MsoTriState.msoTrue;
                    picture.Fill.ForeColor.RGB = 0xf2f2f2;
                    picture.Fill.Solid();
                    picture.AutoShapeType = MsoAutoShapeType.msoShapeRoundedRectangle;
                    // The picture's left edge is placed on the shape's right edge, and the two are
                    // top-aligned.
                    picture.Left = shape.Left + shape.Width;
                    picture.Top = shape.Top;
                    // The 3-D is switched off only after the paste, because the copy had to carry
                    // the extrusion.
                    shape.ThreeD.Visible = MsoTriState.msoFalse;
                }
                // Give each shape back its original name. The range and ShapeNames line up by
                // index.
                for (int j = 0; j < ShapeNames.Count; j++) {
                    shapes[j + 1].Name = ShapeNames[j];
                }
                if (rotatedCount != 0) {
                    MessageBox.Show("所选图形中有 " + rotatedCount + " 个图形旋转角度不为0，可以手动裁剪图片以达到最佳长阴影效果");
                }
            }
        }

        /// <summary>
        /// Builds a long-shadow picture for each selected text box. The extrusion is applied
        /// through TextFrame2 on a duplicate, so the original box never gets 3-D. The duplicate is
        /// copied, pasted as a PNG, cropped to the box's size and placed to the box's right. The
        /// duplicate is then deleted.
        /// </summary>
        public void button76_Click(object sender, RibbonControlEventArgs e) {
            Selection selection = app.ActiveWindow.Selection;
            Slide slide = app.ActiveWindow.View.Slide;
            if (selection.Type == PpSelectionType.ppSelectionNone) {
                MessageBox.Show("请先选中文本框");
            } else {
                ShapeRange shapes = selection.ShapeRange;
                if (selection.HasChildShapeRange) {
                    shapes = selection.ChildShapeRange;
                }
                int Count = shapes.Count;
                List<string> ShapeNames = new List<string>();
                List<string> NewNames = new List<string>();
                for (int j = 1; j <= shapes.Count; j++) {
                    ShapeNames.Add(shapes[j].Name);
                    shapes[j].Name = shapes[j].Name + "_" + j;
                    NewNames.Add(shapes[j].Name);
                }
                int rotatedCount = 0;
                for (int j = 1; j <= Count; j++) {
                    Shape shape = shapes[j];
                    if (shape.Rotation != 0f) {
                        rotatedCount++;
                    }
                    // Duplicate returns a ShapeRange, and element [1] is the new copy. The copy is
                    // offset from the original, but only its image is used.
                    Shape duplicate = shape.Duplicate()[1];
                    duplicate.TextFrame2.ThreeD.Visible = MsoTriState.msoTrue;
                    duplicate.TextFrame2.ThreeD.PresetMaterial = MsoPresetMaterial.msoMaterialFlat;
                    duplicate.TextFrame2.ThreeD.SetPresetCamera(MsoPresetCamera.msoCameraObliqueBottomRight);
                    duplicate.TextFrame2.ThreeD.RotationX = 0f;
                    duplicate.TextFrame2.ThreeD.RotationY = 0f;
                    duplicate.TextFrame2.ThreeD.RotationZ = 0f;
                    // If the box has no visible fill, the extrusion color stays 0, which is black
                    // in the RGB encoding.
                    int rgb = 0;
                    if (duplicate.Fill.Visible == MsoTriState.msoTrue) {
                        rgb = duplicate.Fill.ForeColor.RGB;
                    }
                    duplicate.TextFrame2.ThreeD.ExtrusionColor.RGB = rgb;
                    duplicate.TextFrame2.ThreeD.BevelBottomType = MsoBevelType.msoBevelNone;
                    duplicate.TextFrame2.ThreeD.BevelTopType = MsoBevelType.msoBevelNone;
                    duplicate.TextFrame2.ThreeD.Depth = 1500f;
                    duplicate.Copy();
                    Shape picture = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                    picture.AutoShapeType = MsoAutoShapeType.msoShapeRoundedRectangle;
                    // Cropping only the right and bottom keeps the picture's top-left corner and
                    // sizes it to the box. For example, a 500x300 picture for a 200x50 box gets
                    // CropRight 300 and CropBottom 250.
                    picture.PictureFormat.CropRight = picture.Width - shape.Width;
                    picture.PictureFormat.CropBottom = picture.Height - shape.Height;
                    picture.Left = shape.Left + shape.Width;
                    picture.Top = shape.Top;
                    // Deleting the duplicate after the paste leaves the picture as the only new
                    // shape on the slide.
                    duplicate.Delete();
                }
                // Each shape is given back its original name. The range and ShapeNames line up by
                // index, offset by one.
                for (int j = 0; j < ShapeNames.Count; j++) {
                    shapes[j + 1].Name = ShapeNames[j];
                }
                if (rotatedCount != 0) {
                    MessageBox.Show("所选图形中有 " + rotatedCount + " 个图形旋转角度不为0，可以手动裁剪图片以达到最佳长阴影效果");
                }
            }
        }

        /// <summary>
        /// Starts the system calculator as a separate process. Nothing waits for it, and no result
        /// is read.
        /// </summary>
        public void button77_Click(object sender, RibbonControlEventArgs e) {
            ProcessStartInfo startInfo = new ProcessStartInfo {
                FileName = "calc.exe "
            };
            Process.Start(startInfo);
        }

        /// <summary>
        /// Adds two animation effects to the slide's main sequence for each selected shape. The
        /// first is a swivel that starts on click, lasts 0.01 s and repeats 6 times. The second is
        /// a wheel that runs with the previous effect, lasts 2 s and is delayed by 0.01 s.
        /// </summary>
        public void button73_Click(object sender, RibbonControlEventArgs e) {
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PpSelectionType.ppSelectionNone) {
                MessageBox.Show("先选中图形");
            } else {
                Slide slide = app.ActiveWindow.View.Slide;
                ShapeRange range = selection.ShapeRange;
                int count = range.Count;
                for (int i = 1; i <= count; i++) {
                    TimeLine timeLine = slide.TimeLine;
                    Sequence sequence = timeLine.MainSequence;
                    Shape shape = range[i];
                    // An index of -1 appends each effect to the end of the sequence. With shapes A
                    // and B the order becomes swivel A, wheel A, swivel B, wheel B, and each pair
                    // starts on its own click.
                    Effect effect = sequence.AddEffect(range[i], MsoAnimEffect.msoAnimEffectSwivel, MsoAnimateByLevel.msoAnimateLevelNone, MsoAnimTriggerType.msoAnimTriggerOnPageClick, -1);
                    effect.Timing.Duration = 0.01f;
                    effect.Timing.RepeatCount = 6;
                    Effect effect2 = sequence.AddEffect(range[i], MsoAnimEffect.msoAnimEffectWheel, MsoAnimateByLevel.msoAnimateLevelNone, MsoAnimTriggerType.msoAnimTriggerWithPrevious, -1);
                    effect2.Timing.Duration = 2f;
                    effect2.Timing.TriggerDelayTime = 0.01f;
                }
                // The swivel is left with a repeat count of 6. The message asks the user to change
                // that count to 0.6 by hand.
                MessageBox.Show("添加完成，请手动把“基本旋转”动画的重复次数设置为0.6。");
            }
        }

        /// <summary>
        /// Works the same way as button73_Click, except that the swivel is an exit effect that
        /// repeats 4 times. The closing message asks for a repeat count of 0.4.
        /// </summary>
        public void button74_Click(object sender, RibbonControlEventArgs e) {
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PpSelectionType.ppSelectionNone) {
                MessageBox.Show("先选中图形");
            } else {
                Slide slide = app.ActiveWindow.View.Slide;
                ShapeRange range = selection.ShapeRange;
                int count = range.Count;
                for (int i = 1; i <= count; i++) {
                    TimeLine timeLine = slide.TimeLine;
                    Sequence sequence = timeLine.MainSequence;
                    Shape shape = range[i];
                    Effect effect = sequence.AddEffect(range[i], MsoAnimEffect.msoAnimEffectSwivel, MsoAnimateByLevel.msoAnimateLevelNone, MsoAnimTriggerType.msoAnimTriggerOnPageClick, -1);
                    // Marking the swivel as an exit effect is the only structural difference from
                    // the entrance version above.
                    effect.Exit = MsoTriState.msoTrue;
                    effect.Timing.Duration = 0.01f;
                    effect.Timing.RepeatCount = 4;
                    Effect effect2 = sequence.AddEffect(range[i], MsoAnimEffect.msoAnimEffectWheel, MsoAnimateByLevel.msoAnimateLevelNone, MsoAnimTriggerType.msoAnimTriggerWithPrevious, -1);
                    effect2.Timing.Duration = 2f;
                    effect2.Timing.TriggerDelayTime = 0.01f;
                }
                MessageBox.Show("添加完成，请手动把“基本旋转”动画的重复次数设置为0.4。");
            }
        }

        /// <summary>
        /// This handler and the five after it each pass a web address to Process.Start. On .NET
        /// Framework the address goes to the shell, which opens it in the default browser. No
        /// result is checked.
        /// </summary>
        public void button79_Click(object sender, RibbonControlEventArgs e) {
            Process.Start("http://addin-home.example");
        }

        public void button81_Click(object sender, RibbonControlEventArgs e) {
            Process.Start("http://forum-one.example");
        }

        public void button82_Click(object sender, RibbonControlEventArgs e) {
            Process.Start("http://author-blog.example");
        }

        public void button2_Click(object sender, RibbonControlEventArgs e) {
            Process.Start("http://office-forum.example/");
        }

        public void button83_Click(object sender, RibbonControlEventArgs e) {
            Process.Start("http://design-site.example/");
        }

        public void button84_Click(object sender, RibbonControlEventArgs e) {
            Process.Start("http://huaban.com/sample-user/");
        }

        /// <summary>
        /// Shows a new Text_Unity window with Show, so PowerPoint is not blocked while it is open.
        /// button85 is then disabled, and the ribbon cannot start another window from it.
        /// </summary>
        public void button85_Click(object sender, RibbonControlEventArgs e) {
            Text_Unity unity = null;
            if ((unity == null) || unity.IsDisposed) {
                unity = new Text_Unity();
                IntPtr mainWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
                NativeWindow.FromHandle(mainWindowHandle);
                unity.Show();
                button85.Enabled = false;
            }
        }

        /// <summary>
        /// Draws two dashed vertical guides at one third and two thirds of a width, and the
        /// selection type chooses the target. With nothing selected, the guides span the view's
        /// slide. With shapes selected, they sit inside the first shape's bounds. With slides
        /// selected, every selected slide gets full-height guides. Any other selection type, such
        /// as text, adds nothing.
        /// </summary>
        public void button86_Click(object sender, RibbonControlEventArgs e) {
            Selection selection = app.ActiveWindow.Selection;
            float slideWidth;
            float slideHeight;
            if (selection.Type == PpSelectionType.ppSelectionNone) {
                // The view's slide is read only where it is drawn on: the slide sorter view has
                // none, and its slides are handled below.
                Slide slide = app.ActiveWindow.View.Slide;
                slideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                slideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                // On a slide 960 points wide, for example, the guides fall at x = 320 and x = 640
                // and run from top to bottom.
                Shape line1 = slide.Shapes.AddLine(slideWidth / 3f, 0f, slideWidth / 3f, slideHeight);
                Shape line2 = slide.Shapes.AddLine((2f * slideWidth) / 3f, 0f, (2f * slideWidth) / 3f, slideHeight);
                line1.Visible = MsoTriState.msoTrue;
                line2.Visible = MsoTriState.msoTrue;
                line1.Name = "line01";
                line2.Name = "line01";
                // RGB packs red into the low byte and blue into the high byte, so comparing
                // against 0xc8c8ff checks blue first, then green, then red. A white background,
                // 0xffffff, gets black guides. A pure red background, 0x0000ff, gets white guides.
                if (slide.Background.Fill.ForeColor.RGB > 0xc8c8ff) {
                    line1.Line.ForeColor.RGB = 0x0;
                    line2.Line.ForeColor.RGB = 0x0;
                } else {
                    line1.Line.ForeColor.RGB = 0xffffff;
                    line2.Line.ForeColor.RGB = 0xffffff;
                }
                line1.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                line2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
            } else if (selection.Type == PpSelectionType.ppSelectionShapes) {
                Slide slide = app.ActiveWindow.View.Slide;
                ShapeRange range = selection.ShapeRange;
                if (selection.HasChildShapeRange) {
                    range = selection.ChildShapeRange;
                }
                // Only the first shape in the range sets the guide positions. Any other selected
                // shapes are ignored.
                Shape shape = range[1];
                float width = shape.Width;
                float height = shape.Height;
                float top = shape.Top;
                float left = shape.Left;
                // A shape with Left 100 and Width 300, for example, gets guides at x = 200 and x =
                // 300, each spanning from Top to Top + Height.
                Shape line1 = slide.Shapes.AddLine(left + (width / 3f), top, left + (width / 3f), top + height);
                Shape line2 = slide.Shapes.AddLine(left + (((2f * width) / 3f)), top, left + (((2f * width) / 3f)), top + height);
                line1.Visible = MsoTriState.msoTrue;
                line2.Visible = MsoTriState.msoTrue;
                line1.Name = "line01";
                line2.Name = "line01";
                // A line shape's fill color is not used. Its guides take their color from the
                // slide-background rule instead.
                if (shape.Type == MsoShapeType.msoLine) {
                    if (slide.Background.Fill.ForeColor.RGB > 0xc8c8ff) {
                        line1.Line.ForeColor.RGB = 0x0;
                        line2.Line.ForeColor.RGB = 0x0;
                    } else {
                        line1.Line.ForeColor.RGB = 0xffffff;
                        line2.Line.ForeColor.RGB = 0xffffff;
                    }
                } else {
                    // The fill color is split with red in the low byte. For example, 0x336699
                    // yields red 153, green 102 and blue 51. Rgb2Hsl's result is unpacked the same
                    // way: hue, then saturation, then lightness. Only the lightness is replaced,
                    // with 0 above 200 and 255 otherwise, before Hsl2Rgb rebuilds the guide color.
                    int foreColor = shape.Fill.ForeColor.RGB;
                    int red = foreColor % 0x100;
                    int green = (foreColor / 0x100) % 0x100;
                    int blue = ((foreColor / 0x100) / 0x100) % 0x100;
                    int hsl = Rgb2Hsl(red, green, blue);
                    int hue = hsl % 0x100;
                    int saturation = (hsl / 0x100) % 0x100;
                    int lightness = ((hsl / 0x100) / 0x100) % 0x100;
                    int newLightness = 0;
                    if (lightness > 200) {
                        newLightness = 0;
                    } else {
                        newLightness = 0xff;
                    }
                    int lineColor = Hsl2Rgb(hue, saturation, newLightness);
                    line1.Line.ForeColor.RGB = lineColor;
                    line2.Line.ForeColor.RGB = lineColor;
                }
                line1.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                line2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
            } else if (selection.Type == PpSelectionType.ppSelectionSlides) {
                SlideRange slides = selection.SlideRange;
                foreach (Slide current in slides) {
                    // PageSetup is the same for the whole presentation, so every pass reads the
                    // same width and height.
                    slideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                    slideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                    Shape line1 = current.Shapes.AddLine(slideWidth / 3f, 0f, slideWidth / 3f, slideHeight);
                    Shape line2 = current.Shapes.AddLine((2f * slideWidth) / 3f, 0f, (2f * slideWidth) / 3f, slideHeight);
                    line1.Visible = MsoTriState.msoTrue;
                    line2.Visible = MsoTriState.msoTrue;
                    line1.Name = "line01";
                    line2.Name = "line01";
                    if (current.Background.Fill.ForeColor.RGB > 0xc8c8ff) {
                        line1.Line.ForeColor.RGB = 0x0;
                        line2.Line.ForeColor.RGB = 0x0;
                    } else {
                        line1.Line.ForeColor.RGB = 0xffffff;
                        line2.Line.ForeColor.RGB = 0xffffff;
                    }
                    line1.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                    line2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                }
            }
        }

        /// <summary>
        /// Works as the horizontal counterpart of button86_Click, with the same three selection
        /// cases, the same naming and the same color rules. Here the guides sit at one third and
        /// two thirds of a height.
        /// </summary>
        public void button87_Click(object sender, RibbonControlEventArgs e) {
            Selection selection = app.ActiveWindow.Selection;
            float slideWidth;
            float slideHeight;
            if (selection.Type == PpSelectionType.ppSelectionNone) {
                // The view's slide is read only where it is drawn on: the slide sorter view has
                // none, and its slides are handled below.
                Slide slide = app.ActiveWindow.View.Slide;
                slideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                slideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                // On a slide 540 points high, for example, the guides run across the full width at
                // y = 180 and y = 360.
                Shape line1 = slide.Shapes.AddLine(0f, slideHeight / 3f, slideWidth, slideHeight / 3f);
                Shape line2 = slide.Shapes.AddLine(0f, (2f * slideHeight) / 3f, slideWidth, (2f * slideHeight) / 3f);
                line1.Visible = MsoTriState.msoTrue;
                line2.Visible = MsoTriState.msoTrue;
                line1.Name = "line01";
                line2.Name = "line01";
                if (slide.Background.Fill.ForeColor.RGB > 0xc8c8ff) {
                    line1.Line.ForeColor.RGB = 0x0;
                    line2.Line.ForeColor.RGB = 0x0;
                } else {
                    line1.Line.ForeColor.RGB = 0xffffff;
                    line2.Line.ForeColor.RGB = 0xffffff;
                }
                line1.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                line2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
            } else if (selection.Type == PpSelectionType.ppSelectionShapes) {
                Slide slide = app.ActiveWindow.View.Slide;
                ShapeRange range = selection.ShapeRange;
                if (selection.HasChildShapeRange) {
                    range = selection.ChildShapeRange;
                }
                Shape shape = range[1];
                float width = shape.Width;
                float height = shape.Height;
                float top = shape.Top;
                float left = shape.Left;
                // A shape with Top 50 and Height 150, for example, gets guides at y = 100 and y =
                // 150, each spanning from Left to Left + Width.
                Shape line1 = slide.Shapes.AddLine(left, top + (height / 3f), left + width, top + (height / 3f));
                Shape line2 = slide.Shapes.AddLine(left, top + (((2f * height) / 3f)), left + width, top + (((2f * height) / 3f)));
                line1.Visible = MsoTriState.msoTrue;
                line2.Visible = MsoTriState.msoTrue;
                line1.Name = "line01";
                line2.Name = "line01";
                if (shape.Type == MsoShapeType.msoLine) {
                    if (slide.Background.Fill.ForeColor.RGB > 0xc8c8ff) {
                        line1.Line.ForeColor.RGB = 0x0;
                        line2.Line.ForeColor.RGB = 0x0;
                    } else {
                        line1.Line.ForeColor.RGB = 0xffffff;
                        line2.Line.ForeColor.RGB = 0xffffff;
                    }
                } else {
                    // The fill color is decoded into red, green and blue, and the HSL result is
                    // unpacked and rebuilt exactly as in the vertical version. A lightness above
                    // 200 becomes 0, and any other lightness becomes 255.
                    int foreColor = shape.Fill.ForeColor.RGB;
                    int red = foreColor % 0x100;
                    int green = (foreColor / 0x100) % 0x100;
                    int blue = ((foreColor / 0x100) / 0x100) % 0x100;
                    int hsl = Rgb2Hsl(red, green, blue);
                    int hue = hsl % 0x100;
                    int saturation = (hsl / 0x100) % 0x100;
                    int lightness = ((hsl / 0x100) / 0x100) % 0x100;
                    int newLightness = 0;
                    if (lightness > 200) {
                        newLightness = 0;
                    } else {
                        newLightness = 0xff;
                    }
                    int lineColor = Hsl2Rgb(hue, saturation, newLightness);
                    line1.Line.ForeColor.RGB = lineColor;
                    line2.Line.ForeColor.RGB = lineColor;
                }
                line1.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                line2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
            } else if (selection.Type == PpSelectionType.ppSelectionSlides) {
                // Every selected slide gets its own horizontal guides, colored from that slide's
                // background.
                SlideRange slides = selection.SlideRange;
                foreach (Slide current in slides) {
                    slideWidth = app.ActivePresentation.PageSetup.SlideWidth;
                    slideHeight = app.ActivePresentation.PageSetup.SlideHeight;
                    Shape line1 = current.Shapes.AddLine(0f, slideHeight / 3f, slideWidth, slideHeight / 3f);
                    Shape line2 = current.Shapes.AddLine(0f, (2f * slideHeight) / 3f, slideWidth, (2f * slideHeight) / 3f);
                    line1.Visible = MsoTriState.msoTrue;
                    line2.Visible = MsoTriState.msoTrue;
                    line1.Name = "line01";
                    line2.Name = "line01";
                    if (current.Background.Fill.ForeColor.RGB > 0xc8c8ff) {
                        line1.Line.ForeColor.RGB = 0x0;
                        line2.Line.ForeColor.RGB = 0x0;
                    } else {
                        line1.Line.ForeColor.RGB = 0xffffff;
                        line2.Line.ForeColor.RGB = 0xffffff;
                    }
                    line1.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                    line2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                }
            }
        }
    }
}
