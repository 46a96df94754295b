// Stand-in for the DotNetBar control suite's editors: ComboItem (DevComponents.Editors) and
// DateTimeInput (DevComponents.Editors.DateTimeAdv).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.Editors
{
    /// <summary>A combo box entry showing Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>A date picker; Value holds the chosen DateTime.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        /// <summary>Setting Text parses it as a date and time in the current culture.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { Value = System.DateTime.Parse(value); }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }
}
