using System;
using System.Collections.Generic;
using System.Drawing;

namespace CaesarsPalaceBJ {
    static class ImageProcessing {
        /// <summary>
        /// For each point, the 8x8 cell whose top-left pixel is (X*8, Y*8) is compared with every
        /// template by the sum of the absolute differences of R, G and B; the point maps to the
        /// closest template's name, the first one on a tie.
        /// </summary>
        public static Dictionary<Point, string> TemplateSelection8x8(
            Bitmap image, Point[] points, Dictionary<string, Bitmap> templates ) {
            var matches = new Dictionary<Point, string>();
            foreach( Point pt in points ) {
                string best = null;
                long bestDiff = long.MaxValue;
                foreach( var template in templates ) {
                    long diff = 0;
                    for( int y = 0; y < Front.TemplateSize; y++ ) {
                        for( int x = 0; x < Front.TemplateSize; x++ ) {
                            Color c = image.GetPixel( pt.X * Front.TemplateSize + x, pt.Y * Front.TemplateSize + y );
                            Color t = template.Value.GetPixel( x, y );
                            diff += Math.Abs( c.R - t.R ) + Math.Abs( c.G - t.G ) + Math.Abs( c.B - t.B );
                        }
                    }
                    if( diff < bestDiff ) {
                        bestDiff = diff;
                        best = template.Key;
                    }
                }
                matches[pt] = best;
            }
            return matches;
        }
    }
}
