// Stand-in for the region form of the outside GBScreenCapture library, which is not available
// here: a small working replacement with only the members that Front calls.
using System.Drawing;
using System.Windows.Forms;

namespace GBScreenCapture {
    /// <summary>
    /// A sizable, top-most window that the user moves over the emulator's screen. Closing it only
    /// hides it, so it can be shown again and keeps its place.
    /// </summary>
    public class GBScrennCaptureRegionForm : Form {
        public GBScrennCaptureRegionForm() {
            Text = "取込位置";
            TopMost = true;
            ClientSize = new Size( 160, 144 );
        }

        protected override void OnFormClosing( FormClosingEventArgs e ) {
            if( e.CloseReason == CloseReason.UserClosing ) {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing( e );
        }

        /// <summary>
        /// A new Bitmap of the screen pixels under the client area, at the size they have on
        /// screen.
        /// </summary>
        public Bitmap CaptureScreen() {
            Rectangle region = RectangleToScreen( ClientRectangle );
            Bitmap image = new Bitmap( region.Width, region.Height );
            using( Graphics g = Graphics.FromImage( image ) ) {
                g.CopyFromScreen( region.Location, Point.Empty, region.Size );
            }
            return image;
        }
    }
}
