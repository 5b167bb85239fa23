// Stand-in for Office's shared types (Microsoft.Office.Core): only the enums and text/3-D
// members that the add-in calls. Office cannot run here; see README.
using System;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Only msoTrue and msoFalse are defined here. Office's MsoTriState also has msoCTrue,
    /// msoTriStateToggle and msoTriStateMixed, so a mixed state cannot be represented or compared
    /// against in this stub.
    /// </summary>
    public enum MsoTriState { msoTrue = -1, msoFalse = 0 }

    /// <summary>
    /// Only nine of Office's shape types are defined here, with Office's values; the others, such
    /// as msoMedia or msoSmartArt, are absent.
    /// </summary>
    public enum MsoShapeType
    {
        msoAutoShape = 1, msoFreeform = 5, msoGroup = 6, msoLine = 9, msoPicture = 13,
        msoPlaceholder = 14, msoTextBox = 17, msoTable = 19, msoChart = 3
    }

    public enum MsoAutoShapeType { msoShapeMixed = -2, msoShapeNotPrimitive = 138, msoShapeRectangle = 1, msoShapeRoundedRectangle = 5, msoShapeOval = 9 }

    public enum MsoTextOrientation { msoTextOrientationHorizontal = 1 }

    public enum MsoPresetMaterial { msoMaterialMixed = -2, msoMaterialFlat = 14 }

    public enum MsoPresetCamera { msoCameraOrthographicFront = 1, msoCameraObliqueBottomRight = 9 }

    public enum MsoBevelType { msoBevelNone = 1 }

    public enum MsoScaleFrom { msoScaleFromTopLeft = 0, msoScaleFromMiddle = 1 }

    public enum MsoSegmentType { msoSegmentLine = 0 }

    public enum MsoEditingType { msoEditingCorner = 1 }

    public enum MsoAnimEffect { msoAnimEffectSwivel = 19, msoAnimEffectWheel = 21 }

    public enum MsoAnimateByLevel { msoAnimateLevelNone = 0 }

    public enum MsoAnimTriggerType { msoAnimTriggerOnPageClick = 1, msoAnimTriggerWithPrevious = 2 }

    public enum MsoLineDashStyle { msoLineSolid = 1, msoLineDash = 4 }

    public enum MsoMergeCmd { msoMergeCombine = 2, msoMergeIntersect = 3, msoMergeSubtract = 4, msoMergeUnion = 1 }

    public enum XlChartType { xlColumnClustered = 51 }

    /// <summary>A colour packed as R + G*256 + B*65536, read and written through the owner.</summary>
    public class ColorFormat
    {
        private readonly Func<int> get;
        private readonly Action<int> set;
        public ColorFormat(Func<int> get, Action<int> set) { this.get = get; this.set = set; }
        public int RGB { get { return get(); } set { set(value); } }
    }

    /// <summary>Fill of text characters (TextRange2.Font.Fill): colour and transparency.</summary>
    public class FillFormat
    {
        private readonly Func<float> getTransparency;
        private readonly Action<float> setTransparency;
        public FillFormat(ColorFormat foreColor, Func<float> getTransparency, Action<float> setTransparency)
        {
            ForeColor = foreColor; this.getTransparency = getTransparency; this.setTransparency = setTransparency;
        }
        public ColorFormat ForeColor { get; private set; }
        public float Transparency { get { return getTransparency(); } set { setTransparency(value); } }
    }

    /// <summary>3-D settings: they keep what is set; the renderer draws only an oblique extrusion.</summary>
    public class ThreeDFormat
    {
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
        public MsoPresetMaterial PresetMaterial { get; set; } = MsoPresetMaterial.msoMaterialMixed;
        public MsoPresetCamera PresetCamera { get; private set; } = MsoPresetCamera.msoCameraOrthographicFront;
        public float RotationX { get; set; }
        public float RotationY { get; set; }
        public float RotationZ { get; set; }
        public float Depth { get; set; }
        public MsoBevelType BevelTopType { get; set; } = MsoBevelType.msoBevelNone;
        public MsoBevelType BevelBottomType { get; set; } = MsoBevelType.msoBevelNone;
        private int? extrusionColor;
        public ColorFormat ExtrusionColor { get { return new ColorFormat(() => extrusionColor ?? 0, v => extrusionColor = v); } }
        /// <summary>The extrusion colour, once one is set.</summary>
        internal int? SetExtrusionColor { get { return extrusionColor; } }
        public void SetPresetCamera(MsoPresetCamera camera) { PresetCamera = camera; }
        public ThreeDFormat Clone() { return (ThreeDFormat)MemberwiseClone(); }
    }
}
