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
        // Where the client area was when the form was closed: a window manager may move a hidden
        // window, so the place is kept here.
        Point closedOrigin;

        public GBScrennCaptureRegionForm() {
            Text = "取込位置";
            TopMost = true;
            ClientSize = new Size( 160, 144 );
        }

        protected override void OnFormClosing( FormClosingEventArgs e ) {
            if( e.CloseReason == CloseReason.UserClosing ) {
                closedOrigin = PointToScreen( Point.Empty );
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
            Point origin = Visible ? PointToScreen( Point.Empty ) : closedOrigin;
            Bitmap image = new Bitmap( ClientSize.Width, ClientSize.Height );
            using( Graphics g = Graphics.FromImage( image ) ) {
                g.CopyFromScreen( origin, Point.Empty, ClientSize );
            }
            return image;
        }
    }
}
