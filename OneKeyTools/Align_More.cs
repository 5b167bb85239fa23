/*
 * Makes the selected shapes match the first shape's width or height while keeping each shape's
 * center where it was. With several shapes selected, shapes 2 onward follow the first selected
 * shape; with one group selected, its members 2 onward follow member 1. Any other single shape
 * only gets a message. Closing the form re-enables ribbon button20.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools
{
    public partial class Align_More : Form
    {
        public Align_More()
        {
            InitializeComponent();
        }

        //等宽
        private void button1_Click(object sender, EventArgs e)
        {
            SameSize(true);
        }

        //等高
        private void button2_Click(object sender, EventArgs e)
        {
            SameSize(false);
        }

        //以第一个形状为准，保持中心不变，统一宽度(width为true)或高度(width为false)
        private void SameSize(bool width)
        {
            //选中了多个形状或组合/组合子形状
            PowerPoint.ShapeRange shapeRng = Globals.ThisAddIn.SelectedShapes();
            // A null range from SelectedShapes means there is nothing to resize, so the click does
            // nothing.
            if (shapeRng == null)
            {
                return;
            }
            int shapeCount = shapeRng.Count;
            //如果选中一个组合
            if (shapeCount == 1)
            {
                if (shapeRng[1].Type == MsoShapeType.msoGroup)
                {
                    PowerPoint.Shape first = shapeRng[1].GroupItems[1];
                    // The loop starts at 2 because item 1 is the reference shape and stays
                    // unchanged.
                    for (int i = 2; i <= shapeRng[1].GroupItems.Count; i++)
                    {
                        SetSize(shapeRng[1].GroupItems[i], first, width);
                    }
                    return;
                }
                else
                {
                    MessageBox.Show("请选中一个组合或者两个以上形状");
                    return;
                }
            }
            //选中多个形状
            for (int i = 2; i <= shapeCount; i++)
            {
                SetSize(shapeRng[i], shapeRng[1], width);
            }
        }

        /// <summary>
        /// Left must be computed before Width is assigned, because it reads the old Width. Example:
        /// Left 100, Width 40 (center 120), first.Width 60 gives Left 100 + 20 - 30 = 90 and Width
        /// 60, so the center stays at 120.
        /// </summary>
        private void SetSize(PowerPoint.Shape shape, PowerPoint.Shape first, bool width)
        {
            if (width)
            {
                shape.Left = shape.Left + shape.Width / 2 - first.Width / 2;
                shape.Width = first.Width;
            }
            else
            {
                shape.Top = shape.Top + shape.Height / 2 - first.Height / 2;
                shape.Height = first.Height;
            }
        }

        private void Align_More_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.Ribbons.Ribbon1.button20.Enabled = true;
        }
    }
}
