// Stand-in for PowerPoint's and Office's text objects (TextFrame, TextRange, Font, TextFrame2,
// TextRange2, Font2): characters with a size, colour, Latin and Far East font and transparency
// each. TextRange and TextRange2 are two views of the same characters. Office cannot run here.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// PowerPoint's PpAutoSize also names ppAutoSizeNone as 0, the value a new TextStore's AutoSize
    /// holds here, and ppAutoSizeMixed.
    /// </summary>
    public enum PpAutoSize { ppAutoSizeShapeToFitText = 1 }

    /// <summary>The format that one character carries.</summary>
    public class CharFormat
    {
        public float Size = 18;
        public int Color = 0;
        public string Name = "Arial";
        public string NameFarEast = "宋体";
        public float Transparency = 0;
        public CharFormat Clone() { return (CharFormat)MemberwiseClone(); }
    }

    /// <summary>The characters of one text frame and their formats.</summary>
    public class TextStore
    {
        public string Text = "";
        public List<CharFormat> Formats = new List<CharFormat>();
        /// <summary>The format new text takes when the frame is empty.</summary>
        public CharFormat Empty = new CharFormat();
        public PpAutoSize AutoSize;

        public CharFormat FormatAt(int index)
        {
            if (index < Formats.Count) return Formats[index];
            return Formats.Count > 0 ? Formats[Formats.Count - 1] : Empty;
        }

        public void Replace(int start, int length, string value)
        {
            CharFormat f = FormatAt(start).Clone();
            Text = Text.Substring(0, start) + value + Text.Substring(start + length);
            Formats.RemoveRange(start, length);
            Formats.InsertRange(start, value.Select(c => f.Clone()));
            if (Formats.Count == 0) Empty = f;
        }

        public TextStore Clone()
        {
            return new TextStore { Text = Text, Formats = Formats.Select(f => f.Clone()).ToList(), Empty = Empty.Clone(), AutoSize = AutoSize };
        }
    }

    public class TextFrame
    {
        private readonly TextStore store;
        public TextFrame(TextStore store) { this.store = store; }
        public PpAutoSize AutoSize { get { return store.AutoSize; } set { store.AutoSize = value; } }
        public MsoTriState HasText { get { return store.Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public TextRange TextRange { get { return new TextRange(store, 0, store.Text.Length); } }
        public void DeleteText() { store.Replace(0, store.Text.Length, ""); }
    }

    /// <summary>Characters start .. start + length - 1 (0-based) of a text store.</summary>
    public class TextRange
    {
        internal readonly TextStore Store;
        internal readonly int Start;
        internal int Length;
        public TextRange(TextStore store, int start, int length)
        {
            Store = store;
            Start = Math.Min(start, store.Text.Length);
            Length = Math.Max(0, Math.Min(length, store.Text.Length - Start));
        }

        public string Text
        {
            get { return Store.Text.Substring(Start, Length); }
            set { Store.Replace(Start, Length, value ?? ""); Length = (value ?? "").Length; }
        }

        /// <summary>Start counts from 1 inside this range; a length of -1 means one character.</summary>
        public TextRange Characters(int Start = -1, int Length = -1)
        {
            return new TextRange(Store, this.Start + Math.Max(Start, 1) - 1, Length == -1 ? 1 : Length);
        }

        public Font Font { get { return new Font(this); } }

        internal IEnumerable<CharFormat> Formats
        {
            get { return Length == 0 ? new[] { Store.FormatAt(Start) } : Store.Formats.Skip(Start).Take(Length); }
        }
    }

    /// <summary>The font of a range: read from its first character, written to all of them.</summary>
    public class FontView
    {
        internal readonly TextRange Range;
        internal FontView(TextRange range) { Range = range; }
        private CharFormat First { get { return Range.Formats.First(); } }
        private void Set(Action<CharFormat> set) { foreach (CharFormat f in Range.Formats) set(f); }
        public float Size { get { return First.Size; } set { Set(f => f.Size = value); } }
        public string Name { get { return First.Name; } set { Set(f => f.Name = value); } }
        public string NameFarEast { get { return First.NameFarEast; } set { Set(f => f.NameFarEast = value); } }
        internal ColorFormat ColorView { get { return new ColorFormat(() => First.Color, v => Set(f => f.Color = v)); } }
        internal float Transparency { get { return First.Transparency; } set { Set(f => f.Transparency = value); } }
    }

    public class Font : FontView
    {
        internal Font(TextRange range) : base(range) { }
        public ColorFormat Color { get { return ColorView; } }
    }

    public class TextEffectFormat
    {
        private readonly TextStore store;
        internal TextEffectFormat(TextStore store) { this.store = store; }
        /// <summary>
        /// Read-only here, whereas in PowerPoint this Text can also be set to change the WordArt's
        /// text.
        /// </summary>
        public string Text { get { return store.Text; } }
    }
}

namespace Microsoft.Office.Core
{
    using Microsoft.Office.Interop.PowerPoint;

    public class TextFrame2
    {
        private readonly TextStore store;
        public TextFrame2(TextStore store, ThreeDFormat threeD) { this.store = store; ThreeD = threeD; }
        public TextRange2 TextRange { get { return new TextRange2(new Microsoft.Office.Interop.PowerPoint.TextRange(store, 0, store.Text.Length)); } }
        public ThreeDFormat ThreeD { get; private set; }
    }

    public class TextRange2
    {
        private readonly Microsoft.Office.Interop.PowerPoint.TextRange range;
        internal TextRange2(Microsoft.Office.Interop.PowerPoint.TextRange range) { this.range = range; }
        /// <summary>Start counts from 1; a length of -1 means one character.</summary>
        public TextRange2 this[int Start, int Length = -1] { get { return new TextRange2(range.Characters(Start, Length)); } }
        public Font2 Font { get { return new Font2(range); } }
    }

    public class Font2 : FontView
    {
        internal Font2(Microsoft.Office.Interop.PowerPoint.TextRange range) : base(range) { }
        public FillFormat Fill { get { return new FillFormat(ColorView, () => Transparency, v => Transparency = v); } }
    }
}
