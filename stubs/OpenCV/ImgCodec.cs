// Stand-in for OpenCV's image reading, which can't be had here: it loads a file into a Bitmap
// through System.Drawing, keeping the file's EXIF tags (Mono reads them only from a file path).
using System;
using System.Drawing;

namespace OpenCV
{
    public static class ImgCodec
    {
        /// <summary>
        /// The image in the file, or null when the file can't be read as an image.
        /// </summary>
        public static Bitmap imread(string path)
        {
            try
            {
                return new Bitmap(path);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
