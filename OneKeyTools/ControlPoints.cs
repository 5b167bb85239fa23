/*
 * Runs one of four PowerPoint shape-merge commands on the current selection: union, combine,
 * intersect or subtract. Each button passes its command to Merge. Merge checks that the selection
 * is shapes and that there are at least two of them, then merges the whole range in one call.
 * Closing the form re-enables ribbon button30.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools
{
    public partial class ControlPoints : Form
    {
        public ControlPoints()
        {
            InitializeComponent();
        }

        //结合
        private void button1_Click(object sender, EventArgs e)
        {
            Merge(MsoMergeCmd.msoMergeUnion);
        }

        //组合
        private void button2_Click(object sender, EventArgs e)
        {
            Merge(MsoMergeCmd.msoMergeCombine);
        }

        //相交
        private void button3_Click(object sender, EventArgs e)
        {
            Merge(MsoMergeCmd.msoMergeIntersect);
        }

        //剪除
        private void button4_Click(object sender, EventArgs e)
        {
            Merge(MsoMergeCmd.msoMergeSubtract);
        }

        //布尔运算：合并选中的两个以上形状
        private void Merge(MsoMergeCmd cmd)
        {
            PowerPoint.Selection sel = Globals.ThisAddIn.Application.ActiveWindow.Selection;
            if (sel.Type != PowerPoint.PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请先选中形状");
                return;
            }
            PowerPoint.ShapeRange shapeRng = sel.ShapeRange;
            // Every merge command needs at least two shapes, so a single shape is rejected with a
            // message.
            if (shapeRng.Count < 2)
            {
                MessageBox.Show("请至少选中两个形状");
                return;
            }
            shapeRng.MergeShapes(cmd);
        }

        private void ControlPoints_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.Ribbons.Ribbon1.button30.Enabled = true;
        }
    }
}
