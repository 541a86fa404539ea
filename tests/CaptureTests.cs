/*
 * Checks two parts of Front's capture path: LoadTemplates fills Templates keyed by file name and
 * empties it for a missing folder, and CaptureScreen brings a double-size region down to 160x144,
 * with ResizeImage sampling the even pixels and the old image released.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace CaesarsPalaceBJ.Tests {
    public class CaptureTests {
        [Fact]
        public void LoadTemplatesKeysEachImageByNameAndAMissingFolderGivesNone() {
            string dir = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            Directory.CreateDirectory( dir );
            foreach( string name in new[] { "A", "empty" } ) {
                using( var tile = new Bitmap( 8, 8 ) ) tile.Save( Path.Combine( dir, name + ".png" ), ImageFormat.Png );
            }
            var front = new Front();

            front.LoadTemplates( dir );
            // Dictionary order is not defined, so the keys are sorted ordinally before comparing.
            Assert.Equal( new[] { "A", "empty" }, front.Templates.Keys.OrderBy( k => k, StringComparer.Ordinal ) );
            Assert.Equal( 8, front.Templates["A"].Width );

            // Loading a folder that does not exist leaves Templates empty, not holding the two
            // loaded before.
            front.LoadTemplates( Path.Combine( dir, "missing" ) );
            Assert.Empty( front.Templates );
            Directory.Delete( dir, true );
        }

        [Fact]
        public void CaptureIsScaledTo160x144TakingEverySecondPixelOfADoubleSizeRegionAndReleasesThePrevious() {
            var front = new Front();
            front.CaptureForm.ClientSize = new Size( 320, 288 );
            Bitmap previous = front.CapturedImage;
            front.CaptureScreen( true );
            // A disposed Bitmap throws ArgumentException when its properties are read, so this
            // shows the previous capture was released.
            Assert.Throws<ArgumentException>( () => previous.Width );
            Assert.Equal( new Size( 160, 144 ), front.CapturedImage.Size );

            var src = new Bitmap( 320, 288 );
            for( int y = 0; y < 288; y++ ) {
                for( int x = 0; x < 320; x++ ) {
                    src.SetPixel( x, y, Color.FromArgb( x % 256, y % 256, ( x + y ) % 256 ) );
                }
            }

            Bitmap image = front.ResizeImage( src, new Size( 160, 144 ) );

            Assert.Equal( new Size( 160, 144 ), image.Size );
            for( int i = 0; i < 144; i++ ) {
                for( int j = 0; j < 160; j++ ) {
                    // Output pixel (j, i) is source pixel (2j, 2i), e.g. (3, 5) from (6, 10);
                    // neighbouring source pixels differ in red, so taking an odd column would
                    // fail.
                    Assert.Equal( src.GetPixel( 2 * j, 2 * i ).ToArgb(), image.GetPixel( j, i ).ToArgb() );
                }
            }
        }
    }
}
