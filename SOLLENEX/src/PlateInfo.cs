/*
 * Holds one plate reading: its text and alphanumeric form, bitmap, rectangle, validity flag, error
 * message, elapsed milliseconds and plate type. Every field is public and mutable.
 */
using System.Drawing;

namespace SOLLENEX
{
    public class PlateInfo
    {
        public enum PlateType
        {
            Unknown = 0,
            Long = 1,  
            Short = 2
        }
        public string text;
        public string alphanumeric;
        
        public Bitmap bitmap;

        public Rectangle rect;
        
        public bool isValid;
        
        public string error;

        public int elapsedMilisecond;
        public PlateType type;
    }
}
