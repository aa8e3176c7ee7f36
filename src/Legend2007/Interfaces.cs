namespace Legend2007
{
    /// <summary>
    /// The timer that counts the game's updates. It is paused while a long load runs, so the load
    /// is not counted as update time.
    /// </summary>
    public interface IGameTimerService
    {
        void PauseUpdateCountTimer();
        void ResumeUpdateCountTimer();
    }

    /// <summary>
    /// Draws the game's frames and text on the 640x480 stage. Each frame's drawing goes between
    /// Drawing and Drawn.
    /// </summary>
    public interface IRenderingService
    {
        bool LoadBitmapSet(BitmapSets bitmapSet, int percentageToLoad);
        bool DisposeAll();
        void IncreaseSafeArea();
        void DecreaseSafeArea();
        void Drawing();
        void Drawn();
        void RenderToScreen();
        int GetFps();
        void DrawText(TSprite associatedSprite, SpriteTextType textType, string text, int x, int y, byte r, byte g, byte b, byte a);
        void DrawBitmap(TSprite associatedSprite, FrameDesc frametype, int nScrx, int nScry, byte[] replaceRGB, byte[] substituteRGB);
    }

    /// <summary>
    /// The named sets of frames, each loaded into its own range of AIMethods.frm.
    /// </summary>
    public enum BitmapSets
    {
        ConstantGraphics,
        Game,
        Menu,
        TransitionSequence2,
    }

    public enum SpriteTextType
    {
        Small,
        Large,
    }

    /// <summary>
    /// A sprite of the game, passed along with what it draws.
    /// </summary>
    public class TSprite
    {
    }
} // Legend2007
