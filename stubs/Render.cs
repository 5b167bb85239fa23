// Part of the PowerPoint stand-in: draws shapes into a bitmap at 1 px per point, for pasting
// as a picture. It draws fills, outlines, pictures and plain text; PowerPoint's renderer cannot
// run here; see README.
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

        /// <summary>The box that a shape covers once rotated about its centre.</summary>
        internal static RectangleF RotatedBounds(Shape s)
        {
            double a = s.Rotation * Math.PI / 180, c = Math.Abs(Math.Cos(a)), n = Math.Abs(Math.Sin(a));
            float w = (float)(s.Width * c + s.Height * n), h = (float)(s.Width * n + s.Height * c);
            return new RectangleF(s.Left + s.Width / 2 - w / 2, s.Top + s.Height / 2 - h / 2, w, h);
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

        private static void DrawShape(Graphics g, Shape s, float dx, float dy)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(s.Left + s.Width / 2 + dx, s.Top + s.Height / 2 + dy);
            g.RotateTransform(s.Rotation);
            RectangleF r = new RectangleF(-s.Width / 2, -s.Height / 2, s.Width, s.Height);
            if (s.Type == MsoShapeType.msoGroup)
            {
                foreach (Shape c in s.Children) DrawShape(g, c, -(s.Left + s.Width / 2), -(s.Top + s.Height / 2));
            }
            else if (s.Image != null)
            {
                g.DrawImage(s.Image, r);
            }
            else
            {
                using (GraphicsPath path = Outline(s, r))
                {
                    if (s.Fill.Visible == MsoTriState.msoTrue)
                        using (Brush brush = new SolidBrush(Color.FromArgb((int)(255 * (1 - s.Fill.Transparency)), ToColor(s.Fill.Color)))) g.FillPath(brush, path);
                    if (s.Line.Visible == MsoTriState.msoTrue && s.Line.Weight > 0)
                        using (Pen pen = new Pen(ToColor(s.Line.Color), s.Line.Weight)) g.DrawPath(pen, path);
                }
                if (s.Store != null && s.Store.Text.Length > 0)
                {
                    CharFormat f = s.Store.FormatAt(0);
                    using (System.Drawing.Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, Math.Max(1, f.Size), GraphicsUnit.Pixel))
                    using (Brush brush = new SolidBrush(ToColor(f.Color)))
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
