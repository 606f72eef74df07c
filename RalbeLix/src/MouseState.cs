/*
 * Lists four mouse states: entering, leaving, pressing and releasing.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RalbeLix
{
    public enum MouseState { Enter, Leave, Down, Up };
}
