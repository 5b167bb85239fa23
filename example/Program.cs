// Example host: does PowerPoint's part for the add-in on the stand-in PowerPoint of stubs/.
// It opens a deck, starts the add-in as the VSTO host does, clicks the ribbon controls named on
// the command line in order, and prints the deck in the same format.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Office.Tools.Ribbon;
using OfficeStandIn;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using WinForms = System.Windows.Forms;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Example.exe DECK [CONTROL ...]");
                return 2;
            }
            PowerPoint.Application app = new PowerPoint.Application();
            app.Presentations.Open(args[0]);

            OneKeyTools.ThisAddIn addIn = new OneKeyTools.ThisAddIn(app);
            addIn.Startup();
            RibbonBase ribbon = OneKeyTools.Globals.Ribbons.Ribbon1;
            ribbon.PerformLoad();

            foreach (string name in args.Skip(1))
            {
                RibbonControl control = Controls(ribbon).FirstOrDefault(c => c.Name == name);
                if (control == null)
                {
                    Console.Error.WriteLine("no ribbon control named " + name);
                    continue;
                }
                try
                {
                    control.PerformClick();
                }
                catch (Exception e)
                {
                    // As the VSTO host does, an exception from a handler is reported and the
                    // add-in goes on.
                    Console.Error.WriteLine(name + ": " + e);
                }
                // A window that the add-in opened stays usable until it is closed.
                while (WinForms.Application.OpenForms.Count > 0)
                {
                    WinForms.Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            DeckFile.Write(app.ActivePresentation, Console.Out);
            return 0;
        }

        private static IEnumerable<RibbonControl> Controls(RibbonBase ribbon)
        {
            return ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => Flatten(g.Items));
        }

        private static IEnumerable<RibbonControl> Flatten(IEnumerable<RibbonControl> items)
        {
            foreach (RibbonControl c in items)
            {
                yield return c;
                RibbonSplitButton split = c as RibbonSplitButton;
                RibbonMenu menu = c as RibbonMenu;
                IEnumerable<RibbonControl> inner = split != null ? split.Items : menu != null ? menu.Items : null;
                if (inner != null)
                    foreach (RibbonControl i in Flatten(inner)) yield return i;
            }
        }
    }
}
