/*
 * Checks that the ribbon reads its saved settings when the add-in host is built, and writes them
 * back when its controls are clicked. Each test sets Settings.Default values before constructing
 * the host. Tests whose clicks persist settings run inside KeepingSettings, so the user's stored
 * values come back afterward.
 */
using OneKeyTools.Properties;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace OneKeyTools.Tests
{
    public class RibbonStartTests
    {
        private static readonly string[] Deck = { "slide" };

        [Fact]
        public void LoadHidesGroupsAndTabFromSettings()
        {
            // These values must be set before the host is built, because the ribbon applies them
            // while loading. With g1 at 0, group2 is hidden but group3 stays shown.
            Settings.Default.g1 = 0;
            Settings.Default.tab1 = 0;
            try
            {
                AddInHost host = new AddInHost(Deck);
                Assert.False(host.Ribbon.group2.Visible);
                Assert.True(host.Ribbon.group3.Visible);
                Assert.False(host.Ribbon.tab1.Visible);
                Assert.Equal("显示主卡", host.Ribbon.button247.Label);
            }
            finally
            {
                // This test makes no clicks, so only the in-memory values are reset and Save is
                // not called.
                Settings.Default.g1 = 1;
                Settings.Default.tab1 = 1;
            }
        }

        /// <summary>Runs a test whose clicks save the user's settings, and saves the earlier ones back.</summary>
        private static void KeepingSettings(System.Action test)
        {
            // Both values are captured before the test changes them. The finally block writes them
            // back and saves them, so a failed assertion still leaves the stored settings as they
            // were.
            int tab1 = Settings.Default.tab1, replace = Settings.Default.Replace;
            try
            {
                test();
            }
            finally
            {
                Settings.Default.tab1 = tab1;
                Settings.Default.Replace = replace;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void Button247TogglesTab1AndSavesIt()
        {
            KeepingSettings(() =>
            {
                Settings.Default.tab1 = 1;
                AddInHost host = new AddInHost(Deck);
                Assert.Equal("隐藏主卡", host.Ribbon.button247.Label);
                // One click turns tab1 off and swaps the label. The second click below turns it
                // back to 1.
                host.Click("button247");
                Assert.False(host.Ribbon.tab1.Visible);
                Assert.Equal("显示主卡", host.Ribbon.button247.Label);
                // Reload rereads the stored settings, so this passes only if the click saved tab1
                // rather than just changing it in memory.
                Settings.Default.Reload();
                Assert.Equal(0, Settings.Default.tab1);
                host.Click("button247");
                Assert.True(host.Ribbon.tab1.Visible);
                Settings.Default.Reload();
                Assert.Equal(1, Settings.Default.tab1);
            });
        }

        [Fact]
        public void CheckBox1SavesReplace()
        {
            KeepingSettings(() =>
            {
                Settings.Default.Replace = 0;
                AddInHost host = new AddInHost(Deck);
                Assert.False(host.Ribbon.checkBox1.Checked);
                // Each click flips Replace between 0 and 1 and saves the new value.
                host.Click("checkBox1");
                Settings.Default.Reload();
                Assert.Equal(1, Settings.Default.Replace);
                host.Click("checkBox1");
                Settings.Default.Reload();
                Assert.Equal(0, Settings.Default.Replace);
            });
        }

        [Fact]
        public void SplitButton3CoversSelectedShapes()
        {
            AddInHost host = new AddInHost(
                "slide",
                "shape type=autoshape name=\"A\" left=10 top=20 width=100 height=50 fill=#FF0000 line=#000000",
                "shape type=autoshape name=\"B\" left=200 top=100 width=60 height=40 rotation=30 fill=#00FF00 line=#000000",
                "selection type=shapes slide=1 shapes=\"A\" shapes=\"B\"");
            // One cover is added per selected shape, so the slide goes from 2 to 4 shapes. The
            // selection becomes the two covers, each on its source's box and rotation (B's 30
            // degrees) with its line hidden.
            host.Click("splitButton3");
            PowerPoint.ShapeRange sel = host.App.ActiveWindow.Selection.ShapeRange;
            Assert.Equal(2, sel.Count);
            Assert.Equal(new[] { 10f, 20f, 100f, 50f, 0f }, new[] { sel[1].Left, sel[1].Top, sel[1].Width, sel[1].Height, sel[1].Rotation });
            Assert.Equal(new[] { 200f, 100f, 60f, 40f, 30f }, new[] { sel[2].Left, sel[2].Top, sel[2].Width, sel[2].Height, sel[2].Rotation });
            Assert.Equal(Microsoft.Office.Core.MsoTriState.msoFalse, sel[2].Line.Visible);
            Assert.Equal(4, host.Slide().Shapes.Count);
        }
    }
}
