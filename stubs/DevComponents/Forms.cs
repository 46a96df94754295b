// Stand-in for the DotNetBar control suite's OfficeForm.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class OfficeForm : Form
    {
        /// <summary>Whether the glass frame is used; this stand-in always draws a plain frame.</summary>
        public bool EnableGlass { get; set; } = true;
    }
}
