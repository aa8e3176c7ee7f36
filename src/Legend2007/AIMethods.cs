namespace Legend2007
{
    /// <summary>
    /// The frame table: AIMethods.frm holds every frame of art in the fixed slots that
    /// IRenderingService.LoadBitmapSet fills, and frmM the mirrored twin of each.
    /// </summary>
    public static class AIMethods
    {
        public static FrameDesc[] frm = new FrameDesc[518];
        public static FrameDesc[] frmM = new FrameDesc[518];

        static AIMethods()
        {
            // Every slot holds a frame from the start, so a slot can be tested before any load.
            for (int i = 0; i < frm.Length; i++)
            {
                frm[i] = new FrameDesc();
                frmM[i] = new FrameDesc();
            } // for
        }
    } // AIMethods
} // Legend2007
