// Stands in for the missing art of the forms (Resources.resx): blank placeholders of the sizes the forms draw.
using System.Drawing;

namespace dorveMex.Properties
{
    internal class Resources
    {
        internal static Bitmap btn_pos_os_back       { get { return new Bitmap(204, 66); } }
        internal static Bitmap btn_pos_os_back_press { get { return new Bitmap(204, 66); } }
        internal static Bitmap btn_pos_prev          { get { return new Bitmap(206, 66); } }
        internal static Bitmap btn_pos_prev_press    { get { return new Bitmap(206, 66); } }
        internal static Bitmap btn_pos_prev_disable  { get { return new Bitmap(206, 66); } }
        internal static Bitmap pos_os_bg             { get { return new Bitmap(461, 275); } }
    }
}
