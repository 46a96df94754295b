// Stand-in for the DotNetBar control suite's items (BaseItem, LabelItem, ButtonItem) and the
// Metro status bar that shows them.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item shown by a container control (status bar, tab strip).</summary>
    public class BaseItem : Component
    {
        private string text = "";
        private bool visible = true;

        /// <summary>Set by the container showing the item; called when Text or Visible change.</summary>
        internal Action Changed;

        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed?.Invoke(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(); }
        }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class LabelItem : BaseItem
    {
    }

    public class ButtonItem : BaseItem
    {
    }
}

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>A status strip showing LabelItems as labels and ButtonItems as buttons.</summary>
    public class MetroStatusBar : StatusStrip
    {
        public MetroStatusBar()
        {
            Items = new ItemCollection<BaseItem>(AddView, RemoveView);
        }

        public new ItemCollection<BaseItem> Items { get; }

        private void AddView(BaseItem item)
        {
            ToolStripItem view = item is ButtonItem ? (ToolStripItem)new ToolStripButton() : new ToolStripStatusLabel();
            view.Tag = item;
            view.Click += (s, e) => item.RaiseClick();
            item.Changed = () => { view.Text = item.Text; view.Visible = item.Visible; };
            item.Changed();
            base.Items.Insert(Items.IndexOf(item), view);
        }

        private void RemoveView(BaseItem item)
        {
            item.Changed = null;
            foreach (ToolStripItem view in base.Items)
            {
                if (view.Tag == item) { base.Items.Remove(view); view.Dispose(); break; }
            }
        }
    }
}
