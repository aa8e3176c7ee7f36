namespace Legend2007
{
    /// <summary>
    /// One frame of the game's art: its bitmap name, hotspot and two size pairs. A mirrored frame
    /// owns no texture and links to its unmirrored twin. Tag holds whatever the rendering service
    /// loaded for the frame.
    /// </summary>
    public class FrameDesc
    {
        public bool IsInitialized;
        public string szBitmap;
        public int nHotSpotX;
        public int nHotSpotY;
        public int nX1;
        public int nY1;
        public int nX2;
        public int nY2;
        public bool bIsMirror;
        public object frmUnMirrored;
        public object Tag;

        public void InitFrame(string bitmapName, int hotspotX, int hotspotY, int x1, int y1, int x2, int y2, bool isMirror)
        {
            InitFrame(bitmapName, hotspotX, hotspotY, x1, y1, x2, y2, isMirror, null);
        }

        public void InitFrame(string bitmapName, int hotspotX, int hotspotY, int x1, int y1, int x2, int y2, bool isMirror, FrameDesc unmirroredFrame)
        {
            szBitmap = bitmapName;
            nHotSpotX = hotspotX;
            nHotSpotY = hotspotY;
            nX1 = x1;
            nY1 = y1;
            nX2 = x2;
            nY2 = y2;
            bIsMirror = isMirror;
            frmUnMirrored = unmirroredFrame;
            IsInitialized = true;
        }
    } // FrameDesc
} // Legend2007
