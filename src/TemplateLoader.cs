using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace CaesarsPalaceBJ {
    static class TemplateLoader {
        /// <summary>
        /// Every image in the folder, keyed by its file name without extension. A missing folder
        /// gives an empty dictionary. Each Bitmap is built from the file's bytes, since libgdiplus
        /// opens files by itself and does not see MONO_IOMAP.
        /// </summary>
        public static Dictionary<string, Bitmap> Load( string dirPath ) {
            var templates = new Dictionary<string, Bitmap>();
            if( !Directory.Exists( dirPath ) ) {
                return templates;
            }
            foreach( string path in Directory.GetFiles( dirPath ) ) {
                templates[Path.GetFileNameWithoutExtension( path )] =
                    new Bitmap( new MemoryStream( File.ReadAllBytes( path ) ) );
            }
            return templates;
        }
    }
}
