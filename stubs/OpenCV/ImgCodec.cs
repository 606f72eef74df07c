// Stand-in for OpenCV's image reading, which can't be had here: it loads a file into a Bitmap
// through System.Drawing, keeping the file's EXIF tags.
using System;
using System.Drawing;
using System.IO;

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
                return (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
