/*
 * Ribbon handlers that combine PowerPoint pictures pixel by pixel: three buttons blend every later
 * selected shape against the first one, and one inverts the colours of each selected shape. Each
 * handler exports shapes to PNG files in the temp folder, loads them as bitmaps, edits pixels one
 * at a time with GetPixel and SetPixel, saves the result and adds it back as an embedded picture,
 * then deletes the temp files. The blend handlers resize each bitmap to its shape's size in points
 * with ResizeImage, so that OverlapArea can turn the shapes' overlap on the slide into pixel
 * offsets inside both bitmaps. The PicMix setting decides whether a blend result holds only the
 * overlap or the whole second picture with the overlap blended in.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools.Ribbon;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
using ShapeRange = Microsoft.Office.Interop.PowerPoint.ShapeRange;
using WinForms = System.Windows.Forms;

namespace OneKeyTools
{
    public partial class Ribbon1 : RibbonBase
    {
        /// <summary>
        /// Lighten blend: for each overlapping pixel the result takes the larger of the two values
        /// in each of R, G and B, and multiplies the two alphas. The first selected shape is the
        /// base and is not replaced. Each later shape is blended against that same base, not
        /// against earlier results, and is replaced by its blended picture, so the selection order
        /// decides which picture is the base.
        /// </summary>
        public void button7_Click(object sender, RibbonControlEventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            Slide slide = app.ActiveWindow.View.Slide;
            string tempPath = System.IO.Path.GetTempPath();
            // The || stops before ShapeRange is read when nothing is selected, so the count is
            // checked only on a real selection.
            if (selection.Type == PpSelectionType.ppSelectionNone || selection.ShapeRange.Count < 2)
            {
                WinForms.MessageBox.Show("至少选择两张图片");
                return;
            }
            ShapeRange srg = selection.ShapeRange;
            int cnt = srg.Count;
            Bitmap bmp1 = null;
            Shape spc1 = null;
            float Xcenter = 0;
            float Ycenter = 0;
            for (int i = 1; i <= cnt; i++)
            {
                // Index 1 builds the base bitmap, which every later index reads but never writes.
                if (i == 1)
                {
                    spc1 = srg[i];
                    // Pasting a rotated shape as PNG gives an upright picture of how it looks, in
                    // a larger box; recentring that box on the old centre keeps it where it was,
                    // because OverlapArea works from centres and upright boxes.
                    if (spc1.Rotation != 0)
                    {
                        Xcenter = spc1.Left + spc1.Width / 2;
                        Ycenter = spc1.Top + spc1.Height / 2;
                        spc1.Copy();
                        // spc1 now refers to the pasted copy, and the rest of the loop uses that
                        // copy as the base.
                        spc1 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                        spc1.Left = Xcenter - spc1.Width / 2;
                        spc1.Top = Ycenter - spc1.Height / 2;
                    }
                    // The Bitmap built from this file keeps it locked until ResizeImage disposes
                    // that bitmap, which is what lets the file be deleted at the end.
                    spc1.Export(tempPath + "xshape.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                    bmp1 = new Bitmap(tempPath + "xshape.png");
                    // Scale the exported image to the shape's size in points so that pixel offsets
                    // from OverlapArea line up with slide positions.
                    bmp1 = ResizeImage(bmp1, spc1.Width, spc1.Height);
                }
                else
                {
                    Shape spc2 = srg[i];
                    // The centre is taken before any flattening, so both the upright copy and the
                    // final blended picture are placed around the spot the shape held.
                    float Xcenter2 = spc2.Left + spc2.Width / 2;
                    float Ycenter2 = spc2.Top + spc2.Height / 2;
                    if (spc2.Rotation != 0)
                    {
                        spc2.Copy();
                        spc2 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                        spc2.Left = Xcenter2 - spc2.Width / 2;
                        spc2.Top = Ycenter2 - spc2.Height / 2;
                        // srg[i] still names the original rotated shape, so this removes it and
                        // leaves only the upright copy in spc2.
                        srg[i].Delete();
                    }
                    // One file name serves every later shape; the previous iteration deleted it,
                    // and its loading bitmap was released inside ResizeImage, so the export can
                    // overwrite it.
                    spc2.Export(tempPath + "xshape_1.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                    Bitmap bmp2 = new Bitmap(tempPath + "xshape_1.png");
                    bmp2 = ResizeImage(bmp2, spc2.Width, spc2.Height);
                    // Temporary files are written to the system's temp folder and deleted after
                    // use; the names are shared by all three blend buttons.
                    int[] pxl = OverlapArea(spc1, spc2, bmp1, bmp2); // 重叠区域坐标
                    // A width of -1 flags no overlap. The message shows only when exactly two
                    // shapes were chosen; with more, a shape that misses the base is skipped
                    // silently and stays on the slide, as its upright copy if it was rotated.
                    if (pxl[0] == -1)
                    {
                        if (cnt < 3)
                        {
                            WinForms.MessageBox.Show("两张照片没有重合部分");
                        }
                        bmp2.Dispose();
                        System.IO.File.Delete(tempPath + "xshape_1.png");
                        continue;
                    }
                    // pxl holds width, height, the overlap's offset in the base bitmap, then its
                    // offset in this shape's bitmap, all in pixels that equal points after the
                    // resize.
                    int width = pxl[0];
                    int height = pxl[1];
                    int left1 = pxl[2];
                    int top1 = pxl[3];
                    int left2 = pxl[4];
                    int top2 = pxl[5];
                    // PicMix 1 keeps only the blended overlap; any other value keeps the whole
                    // second picture with the overlap blended in.
                    int picMix = OneKeyTools.Properties.Settings.Default.PicMix;
                    if (picMix == 1)
                    {
                        // A fresh bitmap the size of the second picture; being 32-bit ARGB, it
                        // starts transparent, so only pixels written below show up in the result.
                        this.blendBmp = new Bitmap(bmp2.Width, bmp2.Height);
                        for (int j = 0; j < width; j++)
                        {
                            for (int k = 0; k < height; k++)
                            {
                                Color c1 = bmp1.GetPixel(left1 + j, top1 + k);
                                Color c2 = bmp2.GetPixel(left2 + j, top2 + k);
                                int a1 = c2.A;
                                int a2 = c1.A;
                                // A pixel that is fully transparent in either picture is skipped,
                                // so here it stays empty.
                                if (a1 != 0 && a2 != 0)
                                {
                                    // Alpha is the product of both alphas scaled back to 0..255,
                                    // e.g. 200 and 128 give 25600 / 255 = 100 after integer
                                    // division.
                                    a1 = c2.A * c1.A / 255;
                                    int r;
                                    int g;
                                    int b;
                                    // Per-channel maximum: c1 (10,200,50) with c2 (100,30,50)
                                    // gives (100,200,50); a tie takes c2, which holds the same
                                    // value.
                                    if (c1.R <= c2.R)
                                    {
                                        r = c2.R;
                                    }
                                    else
                                    {
                                        r = c1.R;
                                    }
                                    if (c1.G <= c2.G)
                                    {
                                        g = c2.G;
                                    }
                                    else
                                    {
                                        g = c1.G;
                                    }
                                    if (c1.B <= c2.B)
                                    {
                                        b = c2.B;
                                    }
                                    else
                                    {
                                        b = c1.B;
                                    }
                                    // Written at the second bitmap's coordinates because the
                                    // result replaces the second picture and is laid out over its
                                    // box.
                                    this.blendBmp.SetPixel(left2 + j, top2 + k, Color.FromArgb(a1, r, g, b));
                                }
                            }
                        }
                        this.blendBmp.Save(tempPath + "xshape2.png");
                        // Placed on the second shape's box at its size; with linking off and
                        // saving with the document on, the image is embedded, so the temp file can
                        // be deleted right after.
                        slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue,
                        Xcenter2 - spc2.Width / 2, Ycenter2 - spc2.Height / 2, spc2.Width, spc2.Height);
                        // blendBmp is disposed each time and rebuilt for the next shape.
                        this.blendBmp.Dispose();
                    }
                    else
                    {
                        // The second bitmap is edited in place, so pixels outside the overlap, or
                        // transparent in either picture, keep the second picture's own colour and
                        // alpha.
                        for (int j = 0; j < width; j++)
                        {
                            for (int k = 0; k < height; k++)
                            {
                                Color c1 = bmp1.GetPixel(left1 + j, top1 + k);
                                Color c2 = bmp2.GetPixel(left2 + j, top2 + k);
                                int a2 = c2.A;
                                int a1 = c1.A;
                                if (a2 != 0 && a1 != 0)
                                {
                                    a2 = c2.A * c1.A / 255;
                                    int r;
                                    int g;
                                    int b;
                                    if (c1.R <= c2.R)
                                    {
                                        r = c2.R;
                                    }
                                    else
                                    {
                                        r = c1.R;
                                    }
                                    if (c1.G <= c2.G)
                                    {
                                        g = c2.G;
                                    }
                                    else
                                    {
                                        g = c1.G;
                                    }
                                    if (c1.B <= c2.B)
                                    {
                                        b = c2.B;
                                    }
                                    else
                                    {
                                        b = c1.B;
                                    }
                                    // Same product alpha and channel maximum as above, written
                                    // back into the second picture itself.
                                    bmp2.SetPixel(left2 + j, top2 + k, Color.FromArgb(a2, r, g, b));
                                }
                            }
                        }
                        bmp2.Save(tempPath + "xshape2.png");
                        slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue,
                            Xcenter2 - spc2.Width / 2, Ycenter2 - spc2.Height / 2, spc2.Width, spc2.Height);
                    }
                    // spc2 is deleted only after AddPicture has read its Width and Height; for a
                    // rotated shape this removes the upright copy, the original having been
                    // deleted earlier.
                    bmp2.Dispose();
                    System.IO.File.Delete(tempPath + "xshape_1.png");
                    System.IO.File.Delete(tempPath + "xshape2.png");
                    spc2.Delete();
                }
            }
            // The base bitmap is released once, after every later shape has been blended against
            // it.
            bmp1.Dispose();
            System.IO.File.Delete(tempPath + "xshape.png");
        }

        /// <summary>
        /// Colour inversion: every pixel with non-zero alpha becomes 255 minus each of R, G and B
        /// and keeps its alpha, e.g. (30,100,255) becomes (225,155,0); fully transparent pixels are
        /// left alone. Each selected shape is replaced by an inverted picture, which is then
        /// selected.
        /// </summary>
        public void button105_Click(object sender, RibbonControlEventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            Slide slide = app.ActiveWindow.View.Slide;
            string tempPath = System.IO.Path.GetTempPath();
            // Only an empty selection is rejected, so one shape is enough here.
            if (selection.Type == PpSelectionType.ppSelectionNone)
            {
                WinForms.MessageBox.Show("请先选中一张图片");
                return;
            }
            ShapeRange srg = selection.ShapeRange;
            int cnt = srg.Count;
            for (int t = 1; t <= cnt; t++)
            {
                Shape spc = srg[t];
                spc.Copy();
                // The PNG paste gives an upright picture of the shape as drawn; only its Width and
                // Height are used, to size the new picture, and it is deleted afterwards.
                Shape spc3 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                spc.ScaleHeight(1.0F, MsoTriState.msoFalse, MsoScaleFrom.msoScaleFromMiddle);
                // The export is not resized to points; AddPicture below stretches it to the pasted
                // copy's size.
                spc.Export(tempPath + "xshape.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                Bitmap bmp = new Bitmap(tempPath + "xshape.png");
                // Every pixel of the whole export is visited, not just an overlap.
                for (int x = 0; x < bmp.Width; x++)
                {
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color pixel = bmp.GetPixel(x, y);
                        int newR = 0;
                        int newG = 0;
                        int newB = 0;
                        int oldA = pixel.A;
                        if (oldA != 0)
                        {
                            newR = 255 - pixel.R;
                            newG = 255 - pixel.G;
                            newB = 255 - pixel.B;
                            bmp.SetPixel(x, y, Color.FromArgb(oldA, newR, newG, newB));
                        }
                    }
                }
                // Saved under a second name because the loaded bitmap still holds xshape.png open.
                bmp.Save(tempPath + "xshape2.png");
                // The left edge matches the original, and the top centres the copy's height on the
                // original's vertical centre, so a taller box from a rotated shape grows equally
                // up and down.
                Shape shape2 = slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue, spc.Left, spc.Top + spc.Height / 2 - spc3.Height / 2, spc3.Width, spc3.Height);
                spc3.Delete();
                // Dispose comes before deleting xshape.png because the bitmap keeps its source
                // file locked until then.
                bmp.Dispose();
                System.IO.File.Delete(tempPath + "xshape.png");
                System.IO.File.Delete(tempPath + "xshape2.png");
                // The original is deleted only after AddPicture has read its Left, Top and Height.
                spc.Delete();
                shape2.Select();
            }
        }

        /// <summary>
        /// Linear-burn blend: each channel is the sum of both values minus 255, clamped at 0, e.g.
        /// 200 and 100 give 45 while 100 and 100 give -55 and so 0; alphas multiply as in
        /// button7_Click. Selection check, rotation flattening, overlap lookup, PicMix handling,
        /// placement and cleanup follow button7_Click step for step; only the channel formula
        /// differs.
        /// </summary>
        public void button106_Click(object sender, RibbonControlEventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            Slide slide = app.ActiveWindow.View.Slide;
            string tempPath = System.IO.Path.GetTempPath();
            if (selection.Type == PpSelectionType.ppSelectionNone || selection.ShapeRange.Count < 2)
            {
                WinForms.MessageBox.Show("至少选择两张图片");
                return;
            }
            ShapeRange srg = selection.ShapeRange;
            int cnt = srg.Count;
            // These are shared by both branches; in the PicMix branch a1 first holds the second
            // picture's alpha and a2 the first's, and the else branch swaps the roles, but the
            // result alpha is the same product either way.
            Int32 r1;
            Int32 b1;
            Int32 a1;
            Int32 g1;
            Int32 r2;
            Int32 b2;
            Int32 a2;
            Int32 g2;
            Bitmap bmp1 = null;
            Shape spc1 = null;
            float Xcenter = 0;
            float Ycenter = 0;
            for (int i = 1; i <= cnt; i++)
            {
                if (i == 1)
                {
                    spc1 = srg[i];
                    // A rotated base is flattened into an upright PNG copy centred where it was,
                    // as in button7_Click.
                    if (spc1.Rotation != 0)
                    {
                        Xcenter = spc1.Left + spc1.Width / 2;
                        Ycenter = spc1.Top + spc1.Height / 2;
                        spc1.Copy();
                        spc1 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                        spc1.Left = Xcenter - spc1.Width / 2;
                        spc1.Top = Ycenter - spc1.Height / 2;
                    }
                    spc1.Export(tempPath + "xshape.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                    bmp1 = new Bitmap(tempPath + "xshape.png");
                    bmp1 = ResizeImage(bmp1, spc1.Width, spc1.Height);
                }
                else
                {
                    Shape spc2 = srg[i];
                    float Xcenter2 = spc2.Left + spc2.Width / 2;
                    float Ycenter2 = spc2.Top + spc2.Height / 2;
                    if (spc2.Rotation != 0)
                    {
                        spc2.Copy();
                        spc2 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                        spc2.Left = Xcenter2 - spc2.Width / 2;
                        spc2.Top = Ycenter2 - spc2.Height / 2;
                        // The rotated original is removed; spc2 now holds its upright copy.
                        srg[i].Delete();
                    }
                    spc2.Export(tempPath + "xshape_1.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                    Bitmap bmp2 = new Bitmap(tempPath + "xshape_1.png");
                    bmp2 = ResizeImage(bmp2, spc2.Width, spc2.Height);
                    int[] pxl = OverlapArea(spc1, spc2, bmp1, bmp2); // 重叠区域坐标
                    // Width -1 means no overlap; the message shows only for a two-shape selection,
                    // and the skipped shape stays on the slide.
                    if (pxl[0] == -1)
                    {
                        if (cnt < 3)
                        {
                            WinForms.MessageBox.Show("两张照片没有重合部分");
                        }
                        bmp2.Dispose();
                        System.IO.File.Delete(tempPath + "xshape_1.png");
                        continue;
                    }
                    int width = pxl[0];
                    int height = pxl[1];
                    int left1 = pxl[2];
                    int top1 = pxl[3];
                    int left2 = pxl[4];
                    int top2 = pxl[5];
                    int picMix = OneKeyTools.Properties.Settings.Default.PicMix;
                    if (picMix == 1)
                    {
                        // Starts transparent, so only blended overlap pixels appear in the output
                        // picture.
                        this.blendBmp = new Bitmap(bmp2.Width, bmp2.Height);
                        for (int j = 0; j < width; j++)
                        {
                            for (int k = 0; k < height; k++)
                            {
                                Color c1 = bmp1.GetPixel(left1 + j, top1 + k);
                                Color c2 = bmp2.GetPixel(left2 + j, top2 + k);
                                a1 = c2.A;
                                a2 = c1.A;
                                if (a1 != 0 && a2 != 0)
                                {
                                    a1 = c2.A * c1.A / 255;
                                    // Sum minus 255 darkens: mid-grey 128 on 128 gives 1, while
                                    // white (255) on any value leaves that value unchanged.
                                    r1 = c2.R + c1.R - 255;
                                    g1 = c2.G + c1.G - 255;
                                    b1 = c2.B + c1.B - 255;
                                    // Only the lower bound needs a clamp, since two bytes minus
                                    // 255 can't exceed 255.
                                    if (r1 < 0) r1 = 0;
                                    if (g1 < 0) g1 = 0;
                                    if (b1 < 0) b1 = 0;
                                    this.blendBmp.SetPixel(left2 + j, top2 + k, Color.FromArgb(a1, r1, g1, b1));
                                }
                            }
                        }
                        this.blendBmp.Save(tempPath + "xshape2.png");
                        slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue,
                        Xcenter2 - spc2.Width / 2, Ycenter2 - spc2.Height / 2, spc2.Width, spc2.Height);
                        this.blendBmp.Dispose();
                    }
                    else
                    {
                        // In-place branch: the second picture keeps its own pixels outside the
                        // overlap.
                        for (int j = 0; j < width; j++)
                        {
                            for (int k = 0; k < height; k++)
                            {
                                Color c1 = bmp1.GetPixel(left1 + j, top1 + k);
                                Color c2 = bmp2.GetPixel(left2 + j, top2 + k);
                                a2 = c2.A;
                                a1 = c1.A;
                                if (a2 != 0 && a1 != 0)
                                {
                                    a2 = c2.A * c1.A / 255;
                                    r2 = c2.R + c1.R - 255;
                                    g2 = c2.G + c1.G - 255;
                                    b2 = c2.B + c1.B - 255;
                                    if (r2 < 0) r2 = 0;
                                    if (g2 < 0) g2 = 0;
                                    if (b2 < 0) b2 = 0;
                                    // The result overwrites the second picture's own pixel at the
                                    // overlap position.
                                    bmp2.SetPixel(left2 + j, top2 + k, Color.FromArgb(a2, r2, g2, b2));
                                }
                            }
                        }
                        bmp2.Save(tempPath + "xshape2.png");
                        slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue,
                            Xcenter2 - spc2.Width / 2, Ycenter2 - spc2.Height / 2, spc2.Width, spc2.Height);
                    }
                    bmp2.Dispose();
                    System.IO.File.Delete(tempPath + "xshape_1.png");
                    System.IO.File.Delete(tempPath + "xshape2.png");
                    // Deleted after AddPicture has read its size and position.
                    spc2.Delete();
                }
            }
            // The base bitmap is kept until the loop ends because every later shape reads it.
            bmp1.Dispose();
            System.IO.File.Delete(tempPath + "xshape.png");
        }

        /// <summary>
        /// Finds the overlap of two pictures in pixel terms, taking each bitmap as centred on its
        /// shape's centre with one pixel per point. Returns {width, height, left and top in bmp0,
        /// left and top in bmp1}; width is -1 when the boxes don't overlap or only touch at an
        /// edge, and the result is null if anything throws.
        /// </summary>
        public static int[] OverlapArea(Shape npic0, Shape npic1, Bitmap bmp0, Bitmap bmp1)
        {
            try
            {
                float Xcenter0 = npic0.Left + npic0.Width / 2;
                float Xcenter1 = npic1.Left + npic1.Width / 2;
                float Ycenter0 = npic0.Top + npic0.Height / 2;
                float Ycenter1 = npic1.Top + npic1.Height / 2;
                //两张图片分别的左右上下边界
                float px0left = Xcenter0 - bmp0.Width / 2;
                // Bitmap Width and Height are ints, so / 2 is integer division: a width of 101
                // gives 50 on each side, making the box 100 wide.
                float px1left = Xcenter1 - bmp1.Width / 2;
                float py0top = Ycenter0 - bmp0.Height / 2;
                float py1top = Ycenter1 - bmp1.Height / 2;
                float px0right = Xcenter0 + bmp0.Width / 2;
                float px1right = Xcenter1 + bmp1.Width / 2;
                float py0bottom = Ycenter0 + bmp0.Height / 2;
                float py1bottom = Ycenter1 + bmp1.Height / 2;
                int Width0 = 0;
                int Height0 = 0;
                int left0 = 0;
                int top0 = 0;
                int left1 = 0;
                int top1 = 0;
                // The four horizontal tests run in order and a later match overwrites an earlier
                // one: a second picture wider than the first on both sides also matches the first
                // and third tests, and the fourth sets the final values.
                if (px1left < px0left && px1right > px0left)//第二张图左侧边界不在第一张图片区域内，右侧边界越过第一张图片左侧边界
                {
                    left0 = 0;
                    // The (int) casts truncate fractional point offsets toward zero.
                    Width0 = (int)(px1right - px0left);
                    left1 = (int)(px0left - px1left);
                }
                if (px1left >= px0left && px1right <= px0right)//第二张图左侧和右侧边界在第一张图片区域内
                {
                    left0 = (int)(px1left - px0left);
                    Width0 = bmp1.Width;
                    left1 = 0;
                }
                // Example: bmp0 100 wide centred at x 200 spans 150..250, bmp1 60 wide centred at
                // 260 spans 230..290; only this test matches, giving left0 80, width 20, left1 0,
                // so bmp0 columns 80..99 meet bmp1 columns 0..19.
                if (px1left < px0right && px1right > px0right)//第二张图左侧边界在第一张图片区域内，右侧边界不在第一张图片区域内
                {
                    left0 = (int)(px1left - px0left);
                    Width0 = (int)(px0right - px1left);
                    left1 = 0;
                }
                if (px1left < px0left && px1right > px0right)
                {
                    left0 = 0;
                    Width0 = bmp0.Width;
                    left1 = (int)(px0left - px1left);
                }
                //****************************************************垂直方向
                if (py1top < py0top && py1bottom > py0top)
                {
                    top0 = 0;
                    Height0 = (int)(py1bottom - py0top);
                    top1 = (int)(py0top - py1top);
                }
                // Vertical tests mirror the horizontal ones with top and bottom, in the same
                // overriding order; for the example boxes spanning 110..190 and 140..200 this
                // gives top0 30, height 50, top1 0.
                if (py1top >= py0top && py1bottom <= py0bottom)
                {
                    top0 = (int)(py1top - py0top);
                    Height0 = bmp1.Height;
                    top1 = 0;
                }
                if (py1top < py0bottom && py1bottom > py0bottom)
                {
                    top0 = (int)(py1top - py0top);
                    Height0 = (int)(py0bottom - py1top);
                    top1 = 0;
                }
                if (py1top < py0top && py1bottom > py0bottom)
                {
                    top0 = 0;
                    Height0 = bmp0.Height;
                    top1 = (int)(py0top - py1top);
                }
                // Checked last so that no overlap overrides any partial values set above; boxes
                // whose edges are equal, such as one right edge at 150 and the other left edge at
                // 150, count as not overlapping.
                if (px1right <= px0left || px1left >= px0right || py1bottom <= py0top || py1top >= py0bottom)
                {
                    Width0 = -1;
                    Height0 = 0;
                    left0 = 0;
                    top0 = 0;
                    left1 = 0;
                    top1 = 0;

                }
                // Layout the callers read by index: 0 width, 1 height, 2-3 offset in bmp0, 4-5
                // offset in bmp1.
                int[] overlap = new int[6];
                overlap[0] = Width0;
                overlap[1] = Height0;
                overlap[2] = left0;
                overlap[3] = top0;
                overlap[4] = left1;
                overlap[5] = top1;
                return overlap;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Draws the whole bitmap into a new one of the given size, truncated to whole pixels (e.g.
        /// 120.7 by 90.2 points gives 120 by 90), with high-quality bicubic filtering. The source
        /// bitmap is disposed, so callers must use only the returned one, and a file it was loaded
        /// from is released; returns null if anything throws, such as a size below 1 making the
        /// Bitmap constructor fail.
        /// </summary>
        public static Bitmap ResizeImage(Bitmap bmp, float newW, float newH)
        {
            try
            {
                int W = (int)newW;
                int H = (int)newH;
                // new Bitmap(W, H) is 32-bit ARGB, so transparent areas of the exported PNG stay
                // transparent after scaling.
                Bitmap b = new Bitmap(W, H);
                Graphics g = Graphics.FromImage(b);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                // Source and target rectangles are both in pixels, so the full source is stretched
                // or shrunk to exactly W by H.
                g.DrawImage(bmp, new Rectangle(0, 0, W, H), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                // The source is disposed here, so the caller's variable must be reassigned to the
                // return value, as every caller in this class does.
                bmp.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear-dodge (add) blend: each channel is the sum of both values clamped at 255, e.g.
        /// 200 and 100 give 300 and so 255; alphas multiply as in button7_Click. Apart from the
        /// channel formula, the steps match button7_Click, including the base being the first
        /// selected shape.
        /// </summary>
        public void button107_Click(object sender, RibbonControlEventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            Slide slide = app.ActiveWindow.View.Slide;
            string tempPath = System.IO.Path.GetTempPath();
            if (selection.Type == PpSelectionType.ppSelectionNone || selection.ShapeRange.Count < 2)
            {
                WinForms.MessageBox.Show("至少选择两张图片");
                return;
            }
            ShapeRange srg = selection.ShapeRange;
            int cnt = srg.Count;
            Int32 r1;
            Int32 b1;
            Int32 a1;
            Int32 g1;
            Int32 r2;
            Int32 b2;
            Int32 a2;
            Int32 g2;
            Bitmap bmp1 = null;
            Shape spc1 = null;
            float Xcenter = 0;
            float Ycenter = 0;
            for (int i = 1; i <= cnt; i++)
            {
                if (i == 1)
                {
                    spc1 = srg[i];
                    if (spc1.Rotation != 0)
                    {
                        Xcenter = spc1.Left + spc1.Width / 2;
                        Ycenter = spc1.Top + spc1.Height / 2;
                        spc1.Copy();
                        spc1 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                        spc1.Left = Xcenter - spc1.Width / 2;
                        spc1.Top = Ycenter - spc1.Height / 2;
                    }
                    spc1.Export(tempPath + "xshape.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                    bmp1 = new Bitmap(tempPath + "xshape.png");
                    bmp1 = ResizeImage(bmp1, spc1.Width, spc1.Height);
                }
                else
                {
                    Shape spc2 = srg[i];
                    float Xcenter2 = spc2.Left + spc2.Width / 2;
                    float Ycenter2 = spc2.Top + spc2.Height / 2;
                    // A rotated shape is swapped for an upright PNG copy centred where it was, and
                    // the original is deleted.
                    if (spc2.Rotation != 0)
                    {
                        spc2.Copy();
                        spc2 = slide.Shapes.PasteSpecial(PpPasteDataType.ppPastePNG, MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse)[1];
                        spc2.Left = Xcenter2 - spc2.Width / 2;
                        spc2.Top = Ycenter2 - spc2.Height / 2;
                        srg[i].Delete();
                    }
                    spc2.Export(tempPath + "xshape_1.png", PpShapeFormat.ppShapeFormatPNG, 0, 0, PpExportMode.ppRelativeToSlide);
                    Bitmap bmp2 = new Bitmap(tempPath + "xshape_1.png");
                    bmp2 = ResizeImage(bmp2, spc2.Width, spc2.Height);
                    int[] pxl = OverlapArea(spc1, spc2, bmp1, bmp2); // 重叠区域坐标
                    // No overlap: the message appears only when two shapes were chosen, and the
                    // shape stays on the slide unblended.
                    if (pxl[0] == -1)
                    {
                        if (cnt < 3)
                        {
                            WinForms.MessageBox.Show("两张照片没有重合部分");
                        }
                        bmp2.Dispose();
                        System.IO.File.Delete(tempPath + "xshape_1.png");
                        continue;
                    }
                    int width = pxl[0];
                    int height = pxl[1];
                    int left1 = pxl[2];
                    int top1 = pxl[3];
                    int left2 = pxl[4];
                    int top2 = pxl[5];
                    int picMix = OneKeyTools.Properties.Settings.Default.PicMix;
                    if (picMix == 1)
                    {
                        // The output starts transparent and receives only the blended overlap
                        // pixels.
                        this.blendBmp = new Bitmap(bmp2.Width, bmp2.Height);
                        for (int j = 0; j < width; j++)
                        {
                            for (int k = 0; k < height; k++)
                            {
                                Color c1 = bmp1.GetPixel(left1 + j, top1 + k);
                                Color c2 = bmp2.GetPixel(left2 + j, top2 + k);
                                a1 = c2.A;
                                a2 = c1.A;
                                if (a1 != 0 && a2 != 0)
                                {
                                    a1 = c2.A * c1.A / 255;
                                    // Adding brightens: black (0) on any value leaves that value,
                                    // and any sum above 255 saturates.
                                    r1 = c2.R + c1.R;
                                    g1 = c2.G + c1.G;
                                    b1 = c2.B + c1.B;
                                    // Only the upper bound needs a clamp, since two bytes added
                                    // can't go below 0.
                                    if (r1 > 255) r1 = 255;
                                    if (g1 > 255) g1 = 255;
                                    if (b1 > 255) b1 = 255;
                                    this.blendBmp.SetPixel(left2 + j, top2 + k, Color.FromArgb(a1, r1, g1, b1));
                                }
                            }
                        }
                        this.blendBmp.Save(tempPath + "xshape2.png");
                        slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue,
                        Xcenter2 - spc2.Width / 2, Ycenter2 - spc2.Height / 2, spc2.Width, spc2.Height);
                        this.blendBmp.Dispose();
                    }
                    else
                    {
                        // In-place branch: pixels outside the overlap keep the second picture's
                        // own colour and alpha.
                        for (int j = 0; j < width; j++)
                        {
                            for (int k = 0; k < height; k++)
                            {
                                Color c1 = bmp1.GetPixel(left1 + j, top1 + k);
                                Color c2 = bmp2.GetPixel(left2 + j, top2 + k);
                                a2 = c2.A;
                                a1 = c1.A;
                                if (a2 != 0 && a1 != 0)
                                {
                                    a2 = c2.A * c1.A / 255;
                                    r2 = c2.R + c1.R;
                                    g2 = c2.G + c1.G;
                                    b2 = c2.B + c1.B;
                                    if (r2 > 255) r2 = 255;
                                    if (g2 > 255) g2 = 255;
                                    if (b2 > 255) b2 = 255;
                                    // The sum replaces the second picture's pixel at the overlap
                                    // position.
                                    bmp2.SetPixel(left2 + j, top2 + k, Color.FromArgb(a2, r2, g2, b2));
                                }
                            }
                        }
                        bmp2.Save(tempPath + "xshape2.png");
                        slide.Shapes.AddPicture(tempPath + "xshape2.png", MsoTriState.msoFalse, MsoTriState.msoTrue,
                            Xcenter2 - spc2.Width / 2, Ycenter2 - spc2.Height / 2, spc2.Width, spc2.Height);
                    }
                    bmp2.Dispose();
                    System.IO.File.Delete(tempPath + "xshape_1.png");
                    System.IO.File.Delete(tempPath + "xshape2.png");
                    // Removed after AddPicture has read its box, for a rotated shape this being
                    // the upright copy.
                    spc2.Delete();
                }
            }
            // The base bitmap is released only after the loop, since every later shape reads it.
            bmp1.Dispose();
            System.IO.File.Delete(tempPath + "xshape.png");
        }
    }
}
