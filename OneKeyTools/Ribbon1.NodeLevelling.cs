/*
 * Levels near-horizontal edges of the selected shapes: each shape that is neither a freeform nor a
 * group is first turned into a freeform, then consecutive nodes whose heights differ by under 10
 * points are snapped to the same y. Group members are levelled one by one before the shape's own
 * node list is walked.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using MsPowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools
{
public partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
{
public void button129_Click(object sender, RibbonControlEventArgs e)
{
    MsPowerPoint.Selection oSelection = app.ActiveWindow.Selection;
    if (oSelection.Type != MsPowerPoint.PpSelectionType.ppSelectionShapes)
    {
        MessageBox.Show("请先选中矢量形状");
        return;
    }
    MsPowerPoint.ShapeRange pShapeRange = oSelection.ShapeRange;
    // When shapes are selected inside a group, only those child shapes are processed, not the
    // whole group.
    if (oSelection.HasChildShapeRange)
    {
        pShapeRange = oSelection.ChildShapeRange;
    }
    int nShapeCount = pShapeRange.Count;
    for (int i = 1; i <= nShapeCount; i++)
    {
        MsPowerPoint.Shape pcurShape = pShapeRange[i];
        if (pcurShape.Type != MsoShapeType.msoFreeform && pcurShape.Type != MsoShapeType.msoGroup)
        {
            // Inserting and then deleting a node changes no geometry but forces PowerPoint to
            // convert the shape into a freeform. A group has no nodes of its own; its items are
            // handled below.
            pcurShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0, 0, 0, 0, 0);
            pcurShape.Nodes.Delete(2);
        }
        if (pcurShape.Type == MsoShapeType.msoGroup) {
            int nGroupCount = pcurShape.GroupItems.Count;
            for (int j = 1; j <= nGroupCount; j++) {
                MsPowerPoint.Shape pSubShape = pcurShape.GroupItems[j];
                int nSubNode = pSubShape.Nodes.Count;
                // Stops one short of the last node because each step compares node k with node
                // k+1, so a shape with one node or none is skipped.
                for (int k = 1; k < nSubNode; k++) {
                    float x1 = pSubShape.Nodes[k].Points[1, 1];
                    float y1 = pSubShape.Nodes[k].Points[1, 2];
                    float x2 = pSubShape.Nodes[k + 1].Points[1, 1];
                    float y2 = pSubShape.Nodes[k + 1].Points[1, 2];
                    // Only the later node moves, and it keeps its x. The check reads y1 after any
                    // earlier snap, so runs chain: y values 100, 106, 109 all become 100, but with
                    // 100, 106, 113 the 113 stays, since it is 13 from the new 100.
                    if (Math.Abs(y1 - y2) < 10)
                    {
                        pSubShape.Nodes.SetPosition(k + 1, x2, y1);
                    }
                }
            }
        }
        int nNodeCount = pcurShape.Nodes.Count;
        for (int j = 1; j < nNodeCount; j++) {
            float x1 = pcurShape.Nodes[j].Points[1, 1];
            float y1 = pcurShape.Nodes[j].Points[1, 2];
            float x2 = pcurShape.Nodes[j + 1].Points[1, 1];
            float y2 = pcurShape.Nodes[j + 1].Points[1, 2];
            if (Math.Abs(y1 - y2) < 10) {
                pcurShape.Nodes.SetPosition(j + 1, x2, y1);
            }
        }
    }
}
}
}
