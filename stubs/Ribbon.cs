// Stand-in for the VSTO ribbon runtime (Microsoft.Office.Tools.Ribbon): ribbons, tabs, groups,
// split buttons, menus, buttons and check boxes with only the members the add-in uses. The host
// raises Load and Click, as PowerPoint does when it loads the ribbon and a person clicks. VSTO
// cannot run here; see README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// The add-in's factory (Globals.Factory in a VSTO add-in): hands out the ribbon factory
    /// that the ribbon's designer code creates its controls with.
    /// </summary>
    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    /// <summary>The argument of a control's Click.</summary>
    public class RibbonControlEventArgs : EventArgs
    {
    }

    /// <summary>The argument of the ribbon's Load.</summary>
    public class RibbonUIEventArgs : EventArgs
    {
    }

    /// <summary>Creates the ribbon's controls, as VSTO's designer code calls it.</summary>
    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonSplitButton CreateRibbonSplitButton() { return new RibbonSplitButton(); }
        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }
        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }
    }

    /// <summary>
    /// A ribbon: its tabs and its Load event. The host calls PerformLoad once the ribbon is
    /// created, as PowerPoint raises Load when it shows the ribbon.
    /// </summary>
    public class RibbonBase : Component
    {
        private readonly List<RibbonTab> tabs = new List<RibbonTab>();

        public RibbonBase(RibbonFactory factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }
            Factory = factory;
        }

        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get { return tabs; } }

        public event RibbonUIEventHandler Load;

        /// <summary>Raises Load, as PowerPoint does when it loads the ribbon.</summary>
        public void PerformLoad()
        {
            RibbonUIEventHandler handler = Load;
            if (handler != null)
            {
                handler(this, new RibbonUIEventArgs());
            }
        }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
    }

    /// <summary>
    /// The ribbons of an add-in (Globals.Ribbons): the add-in adds each ribbon it creates, and
    /// the generated properties find them by type.
    /// </summary>
    public class RibbonCollectionBase
    {
        private readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        public RibbonCollectionBase(RibbonFactory factory)
        {
        }

        public void Add(RibbonBase ribbon)
        {
            ribbons.Add(ribbon);
        }

        /// <summary>The first ribbon of type T, or null when there is none.</summary>
        protected T GetRibbon<T>() where T : RibbonBase
        {
            foreach (RibbonBase ribbon in ribbons)
            {
                T found = ribbon as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>What tabs, groups and controls share: a name, a label and whether it is shown.</summary>
    public abstract class RibbonComponent
    {
        protected RibbonComponent()
        {
            Visible = true;
        }

        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; }

        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent
    {
        private readonly List<RibbonGroup> groups = new List<RibbonGroup>();
        public IList<RibbonGroup> Groups { get { return groups; } }
    }

    public class RibbonGroup : RibbonComponent
    {
        private readonly List<RibbonControl> items = new List<RibbonControl>();
        public IList<RibbonControl> Items { get { return items; } }
    }

    /// <summary>
    /// A control a person clicks. PerformClick raises Click as a click does; a disabled control
    /// cannot be clicked, so PerformClick does nothing then. Visibility is not checked: a control
    /// does not know whether its group or tab is shown.
    /// </summary>
    public abstract class RibbonControl : RibbonComponent
    {
        protected RibbonControl()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }

        public event RibbonControlEventHandler Click;

        public virtual void PerformClick()
        {
            if (!Enabled)
            {
                return;
            }
            RibbonControlEventHandler handler = Click;
            if (handler != null)
            {
                handler(this, new RibbonControlEventArgs());
            }
        }
    }

    public class RibbonButton : RibbonControl
    {
    }

    /// <summary>A button with a drop-down of further controls; clicking its face raises its own Click.</summary>
    public class RibbonSplitButton : RibbonControl
    {
        private readonly List<RibbonControl> items = new List<RibbonControl>();
        public IList<RibbonControl> Items { get { return items; } }
    }

    public class RibbonMenu : RibbonControl
    {
        private readonly List<RibbonControl> items = new List<RibbonControl>();
        public IList<RibbonControl> Items { get { return items; } }
    }

    public class RibbonCheckBox : RibbonControl
    {
        public bool Checked { get; set; }

        /// <summary>Toggles Checked and then raises Click, as a click on the box does.</summary>
        public override void PerformClick()
        {
            if (!Enabled)
            {
                return;
            }
            Checked = !Checked;
            base.PerformClick();
        }
    }
}
