// Stand-in for the DotNetBar control suite's tab controls: TabControl/TabItem/TabControlPanel and
// SuperTabControl/SuperTabItem/SuperTabControlPanel. Both draw a strip of clickable tab headers and
// show the panel attached to the selected tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Collection that tells its owner when items are added or removed.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        private readonly Action<T> added;
        private readonly Action<T> removed;

        internal ItemCollection(Action<T> added, Action<T> removed)
        {
            this.added = added;
            this.removed = removed;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            removed(item);
        }

        protected override void ClearItems()
        {
            T[] items = new T[Count];
            CopyTo(items, 0);
            base.ClearItems();
            foreach (T item in items) removed(item);
        }
    }

    /// <summary>Base of the two tab controls: draws the tab headers above the client area,
    /// selects a tab on click and shows only the selected tab's panel.</summary>
    public abstract class TabStrip : Control, ISupportInitialize
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        private int selectedIndex = -1;
        private bool tabsVisible = true;
        private bool initializing;
        private Font selectedTabFont;
        private Font boldFont;

        protected TabStrip()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected abstract int TabCount { get; }
        protected abstract string GetTabText(int index);
        protected abstract bool GetTabVisible(int index);
        protected abstract Control GetTabPanel(int index);
        protected abstract void RaiseSelectedTabChanged(int oldIndex, int newIndex);

        public bool TabsVisible
        {
            get { return tabsVisible; }
            set { tabsVisible = value; PerformLayout(); Invalidate(); }
        }

        public Font SelectedTabFont
        {
            get { return selectedTabFont ?? (boldFont ?? (boldFont = new Font(Font, FontStyle.Bold))); }
            set { selectedTabFont = value; Invalidate(); }
        }

        public int SelectedTabIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) { UpdatePanels(); return; }
                int old = selectedIndex;
                selectedIndex = value;
                UpdatePanels();
                Invalidate();
                if (!initializing && value >= 0 && value < TabCount) RaiseSelectedTabChanged(old, value);
            }
        }

        private int HeaderHeight
        {
            get { return tabsVisible ? Font.Height + 10 : 0; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int h = Math.Min(HeaderHeight, r.Height);
                return new Rectangle(r.X, r.Y + h, r.Width, r.Height - h);
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            UpdatePanels();
        }

        /// <summary>Shows the selected tab's panel and hides the others.</summary>
        internal void UpdatePanels()
        {
            if (initializing) return;
            for (int i = 0; i < TabCount; i++)
            {
                Control panel = GetTabPanel(i);
                if (panel == null) continue;
                bool show = i == selectedIndex && GetTabVisible(i);
                panel.Visible = show;
                if (show) panel.BringToFront();
            }
        }

        /// <summary>Called when a tab's text, visibility, panel or the tab list changed.</summary>
        internal void TabsChanged()
        {
            if (selectedIndex < 0 && TabCount > 0) selectedIndex = 0;
            if (selectedIndex >= 0 && selectedIndex < TabCount && !GetTabVisible(selectedIndex))
            {
                for (int i = 0; i < TabCount; i++)
                {
                    if (GetTabVisible(i)) { SelectedTabIndex = i; break; }
                }
            }
            UpdatePanels();
            Invalidate();
        }

        private Rectangle[] GetHeaderBounds(Graphics g)
        {
            Rectangle[] bounds = new Rectangle[TabCount];
            int x = 2;
            for (int i = 0; i < TabCount; i++)
            {
                if (!GetTabVisible(i)) continue;
                int w = TextRenderer.MeasureText(g, GetTabText(i) ?? "", SelectedTabFont).Width + 24;
                bounds[i] = new Rectangle(x, 2, w, HeaderHeight - 2);
                x += w + 2;
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (tabsVisible)
            {
                Rectangle[] bounds = GetHeaderBounds(e.Graphics);
                for (int i = 0; i < bounds.Length; i++)
                {
                    if (bounds[i].IsEmpty) continue;
                    bool selected = i == selectedIndex;
                    using (Brush b = new SolidBrush(selected ? SystemColors.Window : SystemColors.ControlLight))
                        e.Graphics.FillRectangle(b, bounds[i]);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds[i].X, bounds[i].Y, bounds[i].Width - 1, bounds[i].Height - 1);
                    TextRenderer.DrawText(e.Graphics, GetTabText(i), selected ? SelectedTabFont : Font, bounds[i], ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!tabsVisible || e.Button != MouseButtons.Left) return;
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] bounds = GetHeaderBounds(g);
                for (int i = 0; i < bounds.Length; i++)
                {
                    if (bounds[i].Contains(e.Location)) { SelectedTabIndex = i; return; }
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdatePanels();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            boldFont = null;
            PerformLayout();
        }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
    }

    public class TabControl : TabStrip
    {
        public TabControl()
        {
            Tabs = new ItemCollection<TabItem>(t => { t.Owner = this; TabsChanged(); }, t => { t.Owner = null; TabsChanged(); });
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public ItemCollection<TabItem> Tabs { get; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CanReorderTabs { get; set; }

        public TabItem SelectedTab
        {
            get { return SelectedTabIndex >= 0 && SelectedTabIndex < Tabs.Count ? Tabs[SelectedTabIndex] : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        protected override int TabCount { get { return Tabs.Count; } }
        protected override string GetTabText(int index) { return Tabs[index].Text; }
        protected override bool GetTabVisible(int index) { return Tabs[index].Visible; }
        protected override Control GetTabPanel(int index) { return Tabs[index].AttachedControl; }

        protected override void RaiseSelectedTabChanged(int oldIndex, int newIndex)
        {
            TabItem old = oldIndex >= 0 && oldIndex < Tabs.Count ? Tabs[oldIndex] : null;
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, Tabs[newIndex]));
        }
    }

    public class TabItem : Component
    {
        private string text = "";
        private bool visible = true;
        private Control attachedControl;

        public TabItem() { }

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        internal TabControl Owner { get; set; }
        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; Owner?.TabsChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Owner?.TabsChanged(); }
        }

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Owner?.TabsChanged(); }
        }
    }

    public class TabControlPanel : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public TabItem TabItem { get; set; }
        public Color DisabledBackColor { get; set; }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    public class SuperTabControl : TabStrip
    {
        public SuperTabControl()
        {
            Tabs = new ItemCollection<BaseItem>(t => { t.Changed = TabsChanged; TabsChanged(); }, t => { t.Changed = null; TabsChanged(); });
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public ItemCollection<BaseItem> Tabs { get; }

        public SuperTabItem SelectedTab
        {
            get { return SelectedTabIndex >= 0 && SelectedTabIndex < Tabs.Count ? Tabs[SelectedTabIndex] as SuperTabItem : null; }
            set { SelectedTabIndex = Tabs.IndexOf(value); }
        }

        protected override int TabCount { get { return Tabs.Count; } }
        protected override string GetTabText(int index) { return Tabs[index].Text; }
        protected override bool GetTabVisible(int index) { return Tabs[index].Visible; }
        protected override Control GetTabPanel(int index) { return (Tabs[index] as SuperTabItem)?.AttachedControl; }

        protected override void RaiseSelectedTabChanged(int oldIndex, int newIndex)
        {
            BaseItem old = oldIndex >= 0 && oldIndex < Tabs.Count ? Tabs[oldIndex] : null;
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(old, Tabs[newIndex]));
        }
    }

    public class SuperTabItem : BaseItem
    {
        private Control attachedControl;

        public Control AttachedControl
        {
            get { return attachedControl; }
            set { attachedControl = value; Changed?.Invoke(); }
        }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }
}
