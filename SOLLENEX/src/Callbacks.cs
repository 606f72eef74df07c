namespace SOLLENEX
{
    /// <summary>
    /// The image arrives as a base64 string and the rectangle as text, not as Bitmap and Rectangle.
    /// </summary>
    public delegate void CallbackOnResult(string base64, string rectStr);

    /// <summary>
    /// A processed frame, as a base64 string like the faces.
    /// </summary>
    public delegate void CallbackOnProcessed(string base64);
}
