// Test helper: starts the add-in on a deck as the example host does, clicks ribbon controls,
// closes the message boxes they show (recording their text) and drives the windows they open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using OfficeStandIn;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools.Tests
{
    public class AddInHost
    {
        public readonly PowerPoint.Application App = new PowerPoint.Application();
        public readonly string Folder;
        public Ribbon1 Ribbon;

        /// <summary>Writes the deck lines into a new folder, opens it and starts the add-in.</summary>
        public AddInHost(params string[] deck)
        {
            Folder = Path.Combine(Path.GetTempPath(), "okt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, "deck.txt");
            File.WriteAllLines(file, deck);
            App.Presentations.Open(file);
            new ThisAddIn(App).Startup();
            Ribbon = Globals.Ribbons.Ribbon1;
            Ribbon.PerformLoad();
        }

        /// <summary>A shape's picture, as its PNG export.</summary>
        public static System.Drawing.Bitmap Pixels(PowerPoint.Shape s)
        {
            string f = Path.GetTempFileName();
            s.Export(f, PowerPoint.PpShapeFormat.ppShapeFormatPNG);
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(f)) return new System.Drawing.Bitmap(b);
        }

        public PowerPoint.Slide Slide(int index = 1) { return App.ActivePresentation.Slides[index]; }
        public PowerPoint.Shape Shape(string name, int slide = 1) { return Slide(slide).Shapes[name]; }

        public string Deck
        {
            get { StringWriter w = new StringWriter(); DeckFile.Write(App.ActivePresentation, w); return w.ToString(); }
        }

        public RibbonControl Control(string name)
        {
            return Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => Flatten(g.Items)).First(c => c.Name == name);
        }

        private static IEnumerable<RibbonControl> Flatten(IEnumerable<RibbonControl> items)
        {
            foreach (RibbonControl c in items)
            {
                yield return c;
                IEnumerable<RibbonControl> inner = c is RibbonSplitButton ? ((RibbonSplitButton)c).Items : c is RibbonMenu ? ((RibbonMenu)c).Items : null;
                if (inner != null) foreach (RibbonControl i in Flatten(inner)) yield return i;
            }
        }

        /// <summary>Clicks a control; a window it opens is handed to <paramref name="window"/> and
        /// then closed. Returns the texts of the message boxes shown meanwhile.</summary>
        public List<string> Click(string name, Action<Form> window = null)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(IsMessageBox).ToList())
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try
            {
                Control(name).PerformClick();
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !IsMessageBox(f)).ToList())
                {
                    if (window != null) window(f);
                    if (!f.IsDisposed) f.Close();
                }
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        private static bool IsMessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        /// <summary>The first control of type T inside a window whose Text or Name matches.</summary>
        public static T Find<T>(Control parent, string textOrName) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (c.Text == textOrName || c.Name == textOrName)) return (T)c;
                T inner = Find<T>(c, textOrName);
                if (inner != null) return inner;
            }
            return null;
        }
    }
}
