// Part of the PowerPoint stand-in: draws shapes into a bitmap at 1 px per point, for pasting
// as a picture. It draws fills, outlines, pictures and plain text, and of 3-D only an extrusion
// seen by the oblique bottom-right camera, as a plain oblique projection; PowerPoint's renderer
// cannot run here; see README.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

namespace OfficeStandIn
{
    internal static class Render
    {
        internal static Color ToColor(int rgb) { return Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF); }

        /// <summary>The box that a shape covers once rotated about its centre, with its extrusion.</summary>
        private static RectangleF RotatedBounds(Shape s)
        {
            double a = s.Rotation * Math.PI / 180, c = Math.Abs(Math.Cos(a)), n = Math.Abs(Math.Sin(a));
            float w = (float)(s.Width * c + s.Height * n), h = (float)(s.Width * n + s.Height * c);
            float e = Math.Max(Reach(s.ThreeD), Reach(s.TextThreeD));
            return new RectangleF(s.Left + s.Width / 2 - w / 2, s.Top + s.Height / 2 - h / 2, w + e, h + e);
        }

        /// <summary>How far an extrusion reaches right and down: half its depth at 45°.</summary>
        private static float Reach(ThreeDFormat d)
        {
            bool drawn = d.Visible == MsoTriState.msoTrue && d.PresetCamera == MsoPresetCamera.msoCameraObliqueBottomRight;
            return drawn ? (float)(Math.Max(0, d.Depth) * 0.5 * Math.Cos(Math.PI / 4)) : 0;
        }

        internal static Bitmap Draw(List<Shape> shapes, out RectangleF bounds)
        {
            bounds = shapes.Select(RotatedBounds).Aggregate(RectangleF.Union);
            Bitmap b = new Bitmap(Math.Max(1, (int)Math.Ceiling(bounds.Width)), Math.Max(1, (int)Math.Ceiling(bounds.Height)));
            using (Graphics g = Graphics.FromImage(b))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (Shape s in shapes) DrawShape(g, s, -bounds.X, -bounds.Y);
            }
            return b;
        }

        /// <summary>Under the shape, its extrusion draws its outline shifted by each point of the
        /// reach, farthest first; the text's extrusion goes the same way between the shape and its text.</summary>
        private static void DrawShape(Graphics g, Shape s, float dx, float dy)
        {
            for (int k = (int)Reach(s.ThreeD); k >= 1; k--) DrawFace(g, s, dx + k, dy + k, s.ThreeD, true, false);
            DrawFace(g, s, dx, dy, null, true, false);
            for (int k = (int)Reach(s.TextThreeD); k >= 1; k--) DrawFace(g, s, dx + k, dy + k, s.TextThreeD, false, true);
            DrawFace(g, s, dx, dy, null, false, true);
        }

        /// <summary>An extrusion is drawn in its ExtrusionColor once set, else in the face's colour
        /// at half its brightness.</summary>
        private static Color Band(ThreeDFormat d, int faceRgb)
        {
            Color c = ToColor(d.SetExtrusionColor ?? faceRgb);
            return d.SetExtrusionColor != null ? c : Color.FromArgb(c.R / 2, c.G / 2, c.B / 2);
        }

        /// <summary>Draws the shape (outline) and or its text, in the band's colour when one is given.</summary>
        private static void DrawFace(Graphics g, Shape s, float dx, float dy, ThreeDFormat band, bool outline, bool text)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(s.Left + s.Width / 2 + dx, s.Top + s.Height / 2 + dy);
            g.RotateTransform(s.Rotation);
            RectangleF r = new RectangleF(-s.Width / 2, -s.Height / 2, s.Width, s.Height);
            if (s.Type == MsoShapeType.msoGroup)
            {
                if (outline && band == null)
                    foreach (Shape c in s.Children) DrawShape(g, c, -(s.Left + s.Width / 2), -(s.Top + s.Height / 2));
            }
            else if (s.Image != null && band == null)
            {
                if (outline) g.DrawImage(s.Image, r);
            }
            else
            {
                if (outline)
                    using (GraphicsPath path = Outline(s, r))
                    {
                        if (band != null)
                            using (Brush brush = new SolidBrush(Band(band, s.Fill.Color))) g.FillPath(brush, path);
                        else if (s.Fill.Visible == MsoTriState.msoTrue)
                            using (Brush brush = new SolidBrush(Color.FromArgb((int)(255 * (1 - s.Fill.Transparency)), ToColor(s.Fill.Color)))) g.FillPath(brush, path);
                        if (band == null && s.Line.Visible == MsoTriState.msoTrue && s.Line.Weight > 0)
                            using (Pen pen = new Pen(ToColor(s.Line.Color), s.Line.Weight)) g.DrawPath(pen, path);
                    }
                if (text && s.Store != null && s.Store.Text.Length > 0)
                {
                    CharFormat f = s.Store.FormatAt(0);
                    using (System.Drawing.Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, Math.Max(1, f.Size), GraphicsUnit.Pixel))
                    using (Brush brush = new SolidBrush(band != null ? Band(band, f.Color) : ToColor(f.Color)))
                        g.DrawString(s.Store.Text.Replace('\v', '\n').Replace('\r', '\n'), font, brush, r);
                }
            }
            g.Restore(state);
        }

        private static GraphicsPath Outline(Shape s, RectangleF r)
        {
            GraphicsPath path = new GraphicsPath();
            if (s.Type == MsoShapeType.msoLine) path.AddLine(r.Left, r.Top, r.Right, r.Bottom);
            else if (s.Points != null && s.Points.Count > 1)
                path.AddPolygon(s.Points.Select(p => new PointF(p.X - s.Left + r.X, p.Y - s.Top + r.Y)).ToArray());
            else if (s.AutoShapeType == MsoAutoShapeType.msoShapeOval) path.AddEllipse(r);
            else path.AddRectangle(r);
            return path;
        }
    }
}
