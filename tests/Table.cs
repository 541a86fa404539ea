using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CaesarsPalaceBJ.Tests {
    /// <summary>
    /// Generated 8x8 tiles, one flat shade a template name, and 160x144 screens drawn from them.
    /// </summary>
    static class Table {
        static readonly string[] Names = {
            "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K",
            "backL", "backC", "backR", "empty", "shuffle", "card"
        };
        static readonly string TemplateDir = WriteTemplates();

        static Color Shade( string name ) {
            int v = Array.IndexOf( Names, name ) * 13;
            return Color.FromArgb( v, v, v );
        }

        static string WriteTemplates() {
            string dir = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            Directory.CreateDirectory( dir );
            foreach( string name in Names ) {
                using( var tile = new Bitmap( 8, 8 ) ) {
                    using( Graphics g = Graphics.FromImage( tile ) ) g.Clear( Shade( name ) );
                    tile.Save( Path.Combine( dir, name + ".png" ), ImageFormat.Png );
                }
            }
            return dir;
        }

        public static Front NewFront() {
            var front = new Front();
            front.LoadTemplates( TemplateDir );
            return front;
        }

        /// <summary>
        /// Draws the screen, cells not named being empty, and runs a tick as timerCapture_Tick does.
        /// </summary>
        public static void Show( Front front, params (string name, int x, int y)[] cells ) {
            var screen = new Bitmap( 160, 144 );
            using( Graphics g = Graphics.FromImage( screen ) ) {
                g.Clear( Shade( "empty" ) );
                foreach( var cell in cells ) {
                    using( var brush = new SolidBrush( Shade( cell.name ) ) ) {
                        g.FillRectangle( brush, cell.x * 8, cell.y * 8, 8, 8 );
                    }
                }
            }
            front.CapturedImage = screen;
            front.MatchingTemplates();
            front.UpdateStatus();
            front.SqueezePredicted();
        }

        /// <summary>
        /// A game dealt player, dealer, player, dealer from four deck characters ("0" is ten, "?"
        /// a face-down card).
        /// </summary>
        public static void ShowGame( Front front, string cards ) {
            Func<int, string> name = i =>
                cards[i] == '0' ? "10" : cards[i] == '?' ? "backL" : cards.Substring( i, 1 );
            Show( front, (name( 0 ), 7, 6), (name( 1 ), 7, 0), (name( 2 ), 9, 6), (name( 3 ), 9, 0) );
        }
    }
}
