/*
 * Draws the game's 640 by 480 logical screen through an XNA SpriteBatch, scaled and centred in
 * whatever viewport the device has, with a custom colour-remapping effect active for every sprite.
 * Initialize loads the effect and two fonts. LoadBitmapSet loads the textures for one named set
 * into the shared AIMethods.frm table and fills the same slots of AIMethods.frmM as horizontally
 * mirrored views of those textures. Each frame, Drawing clears, computes the scale and offsets and
 * opens the batch; DrawBitmap and DrawText map logical coordinates with those values; Drawn closes
 * the batch, and RenderToScreen counts frames for GetFps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Legend2007;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Legend2007XNA
{
    /// <summary>
    /// Per-frame layout values live in fields that Drawing writes and every draw call reads, so a
    /// draw made before the first Drawing uses a scale of 1 and zero offsets. The colour pair last
    /// written to the effect is cached, so the batch is restarted only when a draw asks for a
    /// different pair.
    /// </summary>
    public class RenderingServiceXNA : IRenderingService
	{
        #region Private Static Variables

        /// <summary>
        /// Fills the whole viewport each frame before the scissor rectangle is set. It therefore
        /// shows as the bars around the scaled 640 by 480 area whenever the viewport's aspect ratio
        /// is not 4:3.
        /// </summary>
        private static readonly Color BackgroundColor = new Color(64, 64, 64, 255);
        /// <summary>
        /// Three zero bytes that DrawText passes as both the colour to replace and its substitute.
        /// LastReplaceBytes and LastSubstituteBytes also start as three zeros, so text drawn before
        /// any bitmap with a different pair causes no batch restart.
        /// </summary>
        private static readonly byte[] BlackBytes = new byte[3];

        #endregion

        #region Private Variables

        /// <summary>
        /// One row of the load tables in LoadBitmapSet. Its position in the list, added to the
        /// set's starting index, decides which frame slot it fills.
        /// </summary>
        private class BitmapLoadInfo
        {
            public string BitmapName;
            public bool HasHotSpot;
            public bool GenerateYFlip;
            public bool LoadImmediately;
            /// <summary>
            /// The hotspot and the two size pairs are passed unchanged to FrameDesc.InitFrame for
            /// both the normal and the mirrored frame. Afterwards only the mirrored frame's hotspot
            /// X is changed.
            /// </summary>
            public int HotspotX;
            public int HotspotY;
            public int SizeX1;
            public int SizeY1;
            public int SizeX2;
            public int SizeY2;

            /// <summary>
            /// The parameters run name, hotspot X and Y, the two size pairs, then the three flags.
            /// That is not the order the fields are declared in, so read the table rows against
            /// this signature. For example, in the MENU_OPTIONS_TOGGLE row, 25, 25 are the hotspot,
            /// 50, 50, 50, 50 are the size pairs, and true, false, false are the flags.
            /// </summary>
            public BitmapLoadInfo(
                string bitmapName,
                int hotspotX, int hotspotY,
                int sizeX1, int sizeY1,
                int sizeX2, int sizeY2,
                bool hasHotSpot, bool generateYFlip,
                bool loadImmediately)
            {
                this.BitmapName = bitmapName;
                this.HotspotX = hotspotX;
				this.HotspotY = hotspotY;
				this.SizeX1 = sizeX1;
				this.SizeY1 = sizeY1;
				this.SizeX2 = sizeX2;
				this.SizeY2 = sizeY2;
                this.HasHotSpot = hasHotSpot;
                this.GenerateYFlip = generateYFlip;
                this.LoadImmediately = loadImmediately;
            }
        }

        #endregion

        /// <summary>
        /// Loaded once by Initialize and chosen by DrawText from the SpriteTextType. Both stay null
        /// until Initialize has run.
        /// </summary>
        private SpriteFont SmallFont;
        private SpriteFont LargeFont;

        /// <summary>
        /// Offset of the aspect-preserving 640 by 480 area inside the viewport, equal to half the
        /// leftover width or height. Drawing recomputes it every frame.
        /// </summary>
        private int HorizontalShiftAR;
        private int VerticalShiftAR;

        /// <summary>
        /// Extra inset from shrinking that area by ScaleFactorSA about its centre. It is zero when
        /// ScaleFactorSA is 1.
        /// </summary>
        private int HorizontalShiftSA;
        private int VerticalShiftSA;

        /// <summary>
        /// Sum of the two offsets above. It is added to every scaled logical coordinate in DrawText
        /// and DrawBitmap and is used as the scissor rectangle's corner.
        /// </summary>
        private int HorizontalShiftTotal;
        private int VerticalShiftTotal;

        /// <summary>
        /// Fit-to-viewport scale, recomputed by each Drawing as the smaller of width/640 and
        /// height/480.
        /// </summary>
        private float ScaleFactorAR = 1.0f;
        /// <summary>
        /// User-adjusted shrink factor, kept between 0.5 and 1.0 by IncreaseSafeArea and
        /// DecreaseSafeArea. Unlike the other layout fields it is never recomputed, so it persists
        /// from frame to frame.
        /// </summary>
        private float ScaleFactorSA = 1.0f;
        /// <summary>
        /// Product of the fit scale and the safe-area scale. One logical pixel spans this many
        /// viewport pixels.
        /// </summary>
        private float ScaleFactorTotal = 1.0f;

        /// <summary>
        /// Active around every SpriteBatch flush. Its ColorToReplace and ColorToSubstitute
        /// parameters are written only in EndAndBeginBatchIfNeeded; until then they keep the values
        /// the effect was loaded with.
        /// </summary>
        private Effect ColorRemappingEffect;
        /// <summary>
        /// Copies of the colour pair last written to the effect, compared byte by byte to decide
        /// whether the batch must be restarted. Array.Copy fills them, so they do not alias the
        /// caller's arrays.
        /// </summary>
        private byte[] LastReplaceBytes = new byte[3];
        private byte[] LastSubstituteBytes = new byte[3];
        /// <summary>
        /// FPS state used by RenderToScreen. It holds the frames counted in the current window, the
        /// game-time millisecond at which that window began, and the last completed window's count,
        /// which GetFps returns.
        /// </summary>
        private int currentFps;
        private double lastFpsMeasurementTime;
        private int currentFrameFpsCount;

        /// <summary>
        /// Can be called more than once. The effect is reloaded only when it is missing or
        /// disposed, as it is after DisposeAll, and each font is loaded only while its field is
        /// still null. It must run before Drawing, because BeginBatchWithEffect uses the effect and
        /// DrawText uses the fonts. It always returns true; a failed content load surfaces as an
        /// exception from ContentManager.Load, not as false.
        /// </summary>
        public bool Initialize()
        {
            // IsDisposed is checked as well as null, so calling Initialize after DisposeAll yields
            // a usable effect rather than the disposed one.
            if (ColorRemappingEffect == null || ColorRemappingEffect.IsDisposed)
                ColorRemappingEffect = Game1.Instance.content.Load<Effect>("Services/ColorRemappingEffect");
            
            // DisposeAll does not dispose the fonts, so a loaded font is kept across
            // re-initialization.
            if (SmallFont == null)
                SmallFont = Game1.Instance.content.Load<SpriteFont>("Services/FontSmall");

            if (LargeFont == null)
                LargeFont = Game1.Instance.content.Load<SpriteFont>("Services/FontLarge");

            return true;
        }

        #region IRenderingService Members

        /// <summary>
        /// Builds the row list for one set, then walks it, loading each row's texture into frame
        /// slot startingIndex + i and deriving the mirrored twin in the same slot of frmM. The sets
        /// occupy adjacent ranges: ConstantGraphics 0 to 22, Game 23 to 465, Menu 466 to 513 and
        /// TransitionSequence2 514 to 517. Adding or removing a row in one list shifts its later
        /// rows onto slots the next range expects to own. A set value with no case leaves the list
        /// empty, loads nothing and still returns true.
        /// </summary>
        public bool LoadBitmapSet(BitmapSets bitmapSet, int percentageToLoad)
        {
            // Paused for the whole load and resumed just before returning, so any return added
            // between the two calls must also resume it.
            Globals.GameTimerService.PauseUpdateCountTimer();

            List<BitmapLoadInfo> loadInfos = new List<BitmapLoadInfo>();
            // First frame slot for the set's first row. Each case sets it so that row i lands in
            // slot startingIndex + i.
            int startingIndex = 0;

            switch (bitmapSet)
            {
                // 23 rows filling slots 0 to 22. The Game set's starting index of 23 follows
                // directly after them.
                case BitmapSets.ConstantGraphics:
                        startingIndex = 0;
                        loadInfos.Add(new BitmapLoadInfo("LOAD_SPLASHSCREEN", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_INVISIBLE", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("MENU_OPTIONS_TOGGLE", 25, 25, 50, 50, 50, 50, true, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_WHITEDOT", 2, 2, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_ALP_COLON", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_ALP_PERIOD", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_0", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_1", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_2", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_3", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_4", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_5", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_6", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_7", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_8", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CHARSET_DIG_9", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_SEL1", 73, 35, 0, 0, 0, 0, false, true, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_SEL2", 73, 35, 0, 0, 0, 0, false, true, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_SEL3", 73, 35, 0, 0, 0, 0, false, true, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_TCBL", 18, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_TCBR", 0, 0, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_TCTL", 18, 18, 0, 0, 0, 0, false, false, false));
                        loadInfos.Add(new BitmapLoadInfo("LOAD_CURSORS_MOU_TCTR", 0, 18, 0, 0, 0, 0, false, false, false));
                    break;
                // 48 rows filling slots 466 to 513, directly after the Game set's last slot.
                // TransitionSequence2 starts at 514, right after this range.
                case BitmapSets.Menu:
                    startingIndex = 466;
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKETBACK", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_OPTIONSBACK", 0, 247, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLEBACK", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_STARTGLOW1", 0, 0, 0, 0, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_START", 0, 0, 0, 0, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_STARTGLOW2", 0, 0, 0, 0, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_STARTGLOW3", 0, 0, 0, 0, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_OPTIONS", 0, 0, 0, -10, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_OPTIONSGLOW1", 0, 0, 0, -10, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_OPTIONSGLOW2", 0, 0, 0, -10, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_OPTIONSGLOW3", 0, 0, 0, -10, 512, 72, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_EXIT", 109, 0, 120, -418, 115, 477, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS1", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS2", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS3", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS4", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS5", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS6", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_CREDITS7", 0, 0, 0, 480, 640, 480, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_ACHIEVEMENT_UNLOCKED", 0, 0, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_TITLE_ACHIEVEMENT_UNLOCKED2", 0, 0, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_MENUJACKET", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR1", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR2", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR3", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR4", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR5", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR6", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR7", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR8", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR9", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR10", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR11", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR12", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR13", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR14", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR15", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR16", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR17", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR18", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR19", 55, 20, 55, 20, 55, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_BAR20", 55, 20, 55, 20, 55, 20, true, false, true));
						// With a hotspot X of -40, the mirrored frame's hotspot X becomes the
						// texture width plus 40, because the reflection subtracts a negative
						// value.
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_NEXTSET", -40, 0, 190, 0, 250, 250, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_OPTIONS_RETURN", 0, 0, 100, 50, 150, 200, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_TXTSELECT", 0, 0, 0, 0, 70, 70, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_MENUPASSCREST1", 0, 0, 0, 0, 98, 104, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_MENUPASSCREST2", 0, 0, 0, 0, 98, 104, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("MENU_JACKET_MENUPASSCREST3", 0, 0, 0, 0, 98, 104, true, false, true));
                    break;
                // Four rows filling slots 514 to 517.
                case BitmapSets.TransitionSequence2:
                    startingIndex = 514;
						loadInfos.Add(new BitmapLoadInfo("TRANS_SLAMJACKET1", 320, 355, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("TRANS_SLAMJACKET2", 320, 462, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("TRANS_SLAMJACKET3", 320, 480, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("TRANS_SLAMJACKET4", 320, 480, 0, 0, 0, 0, false, false, true));
                    break;
                // 443 rows filling slots 23 to 465, ending exactly where the Menu set starts at
                // 466. The order of rows here therefore fixes each frame's slot number.
                case BitmapSets.Game:
                    startingIndex = 23;
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR1_1", 32, 110, 25, 87, 19, 15, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR1_2", 33, 100, 1, 95, 25, 48, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR1_3", 69, 97, 64, 87, 45, 52, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR1_4", 52, 116, 44, 100, 43, 41, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR1_5", 49, 105, 40, 100, 30, 30, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR1_6", 22, 104, 21, 98, 21, 49, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR2_1", 65, 103, 50, 50, 50, 50, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR2_2", 118, 94, 50, 50, 50, 50, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR3_1", 21, 11, 21, 11, 25, 15, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR3_2", 15, 11, 15, 11, 20, 15, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR4A_1", 22, 95, 12, 90, 18, 1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR4A_2", 24, 94, 11, 88, 22, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR4A_3", 22, 95, 12, 90, 18, 1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR4A_4", 24, 94, 11, 88, 22, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR4B_1", 29, 89, 11, 84, 24, 5, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR4B_2", 30, 89, 11, 85, 20, 1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5A_1", 30, 67, 17, 54, 68, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5A_2", 21, 89, 9, 85, 27, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5A_3", 21, 89, 9, 85, 27, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5A_4", 21, 89, 9, 85, 27, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5B_1", 20, 56, 13, 46, 67, 10, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5B_2", 27, 91, 11, 88, 22, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5B_3", 27, 91, 11, 88, 22, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5B_4", 27, 91, 11, 88, 22, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5B_5", 27, 91, 11, 88, 22, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5B_6", 27, 91, 11, 88, 22, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5C_1", 28, 94, 15, 89, 22, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5C_2", 29, 93, 12, 89, 19, 4, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5D_1", 24, 92, 13, 91, 20, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5D_2", 24, 92, 8, 89, 23, 5, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR5D_3", 24, 92, 8, 89, 23, 5, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6A_1", 33, 95, 18, 95, 26, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6A_2", 29, 95, 21, 93, 29, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6B_1", 32, 96, 22, 95, 24, 1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6B_2", 42, 93, 20, 92, 30, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6C_1", 25, 53, 7, 30, 88, 6, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6C_2", 25, 36, 15, 30, 91, 1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6D_1", 24, 92, 18, 89, 23, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6D_2", 24, 92, 18, 89, 23, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6D_3", 24, 85, 18, 89, 23, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6D_4", 24, 85, 18, 89, 23, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6E_1", 107, 91, 40, 71, 24, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6E_2", 110, 82, 46, 72, 27, 5, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6F_1", 47, 52, 45, 42, 32, 2, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6F_2", 35, 51, 30, 43, 35, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR6F_3", 32, 50, 29, 43, 44, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR7A_1", 34, 94, 20, 89, 25, 5, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR7A_2", 30, 96, 20, 94, 20, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR7A_3", 33, 93, 21, 92, 22, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR7B_1", 33, 79, 26, 78, 22, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR7B_2", 31, 68, 20, 65, 30, 4, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR8_1", 20, 83, 16, 82, 27, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR8_2", 20, 83, 16, 82, 27, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR9A_1", 19, 69, 15, 67, 30, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR9A_2", 24, 66, 50, 50, 50, 50, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR9A_3", 15, 67, 50, 50, 50, 50, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR9B_1", 27, 97, 17, 93, 23, 4, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR9B_2", 50, 72, 49, 68, 35, 51, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR9B_3", 21, 72, 20, 68, 22, 55, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR10_1", 31, 83, 25, 82, 38, 51, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR10_2", 32, 79, 20, 72, 45, 63, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR10_3", 31, 83, 25, 82, 38, 51, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_1", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_2", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_3", 56, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_4", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_5", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_6", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_7", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_8", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_9", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11_10", 37, 88, 25, 85, 32, 62, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11B_1", 54, 81, 23, 75, 24, 58, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11B_2", 54, 82, 22, 75, 24, 57, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR11B_3", 37, 80, 22, 75, 24, 57, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR14_1", 36, 92, 25, 88, 27, 68, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR14_2", 44, 86, 41, 85, -7, 51, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR14_3", 44, 86, 41, 85, -7, 51, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR14_4", 44, 86, 41, 85, -7, 51, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR15_1", 18, 71, 18, 71, 28, 56, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR15_2", 12, 62, 11, 61, 34, 57, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR15_3", 12, 62, 11, 61, 34, 57, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16A_1", 49, 5, 49, -21, 2, 156, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16B_1", 51, 5, 49, -16, -9, 160, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16B_2", 51, 5, 41, -16, -3, 161, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16B_3", 51, 5, 46, -20, -4, 161, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16C_1", 47, 2, 45, -25, -5, 154, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16C_2", 51, 1, 51, -22, -4, 145, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16D_1", 57, 5, 41, -6, 0, 145, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16D_2", 46, 2, 43, -12, -7, 148, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16D_3", 45, 5, 43, -15, -2, 150, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16D_4", 44, 5, 44, -10, 1, 145, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16E_1", 46, 5, 40, -27, -1, 154, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16E_2", 52, 5, 48, 21, -2, 153, true, true, true));
						// The -1 size values in these rows are passed to InitFrame unchanged; this
						// method gives them no special handling.
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16F_1", 100, 17, -1, -1, -1, -1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_FR16F_2", 86, 47, -1, -1, -1, -1, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_POOF1", 65, 111, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_POOF2", 51, 139, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_POOF3", 38, 179, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FROSH_POOF4", 21, 119, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_WEAPONRY_APPLES", 124, 157, 124, 157, 124, 0, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_WEAPONRY_PIZZA", 140, 164, 140, 164, 140, 0, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_WEAPONRY_CLARK", 118, 152, 118, 152, 118, 0, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_WEAPONRY_EXAM", 130, 160, 130, 160, 130, 0, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_WEAPONRY_HOSE", 138, 170, 138, 170, 138, 0, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND0_1", 72, 248, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND0_2", 72, 248, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND0_3", 72, 248, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_1", 67, 154, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_2", 48, 240, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_3", 49, 261, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_4", 39, 244, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_5", -65, 123, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_6", -73, 246, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_7", 83, 230, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND1_8", 176, 243, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND2_1", 218, 160, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND2_2", 79, 246, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND3_1", 151, 172, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND3_2", 336, 292, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND3_3", 407, 367, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND3_4", 640, 480, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND3_5", 70, 274, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND4_1", 336, 201, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND4_2", 220, 191, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND4_3", 79, 242, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND5_1", 205, 185, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND5_2", 205, 185, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND5_3", 205, 185, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_1", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_2", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_3", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_4", 93, 408, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_5", 170, 416, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_6", 71, 360, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND7_7", 88, 342, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_HAND9_1", 117, 175, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_BEER1", 617, 331, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_ARM_BEER2", 581, 297, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE1_1", 28, 28, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE2_2", 25, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE3_3", 17, 17, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE4_4", 12, 13, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE5_1", 13, 13, 3, 3, 3, 3, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE5_2", 13, 13, 3, 3, 3, 3, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE5_3", 13, 13, 3, 3, 3, 3, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE5_4", 13, 13, 3, 3, 3, 3, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE6_1", 7, 6, 2, 2, 2, 2, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_APPLE7_1", 4, 4, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_WHAP", 13, 12, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_GLINT1", 2, 2, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_APPLE_GLINT2", 2, 2, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA1_1", 50, 32, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA2_2", 40, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA3_3", 38, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_1", 29, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_2", 29, 13, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_3", 29, 15, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_4", 29, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_5", 29, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_6", 29, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_7", 29, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA4_8", 29, 15, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA5_1", 21, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA6_1", 12, 7, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_PIZZA_PIZZA7_1", 5, 4, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK1_1", 59, 90, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK2_2", 40, 67, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK3_3", 25, 41, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK4_4", 22, 34, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK5A_1", 12, 30, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK5A_2", 12, 30, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK5A_3", 12, 30, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK5A_4", 12, 30, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK5B_1", 12, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK6_1", 9, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_CLARK_CLARK7_1", 4, 7, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM1_1", 112, 62, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM2_2", 70, 35, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM3_3", 47, 20, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM4_1", 30, 17, 30, 17, 30, 17, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM4_2", 30, 17, 30, 17, 30, 17, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM4_3", 30, 17, 30, 17, 30, 17, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_EXAM_EXAM4_4", 30, 17, 30, 17, 30, 17, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL1", 50, 50, 50, 50, 50, 50, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL2", 40, 40, 40, 40, 40, 40, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL3", 30, 30, 30, 30, 30, 30, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL4", 24, 24, 24, 24, 24, 24, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL5", 20, 20, 20, 20, 20, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL6", 14, 14, 14, 14, 14, 14, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_BALL7", 10, 10, 10, 10, 10, 10, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH1_1", 50, 50, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH1_2", 50, 50, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH1_3", 50, 50, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH1_4", 50, 50, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH1_5", 50, 50, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH2_1", 25, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH2_2", 25, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH2_3", 25, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH2_4", 25, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH2_5", 25, 25, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH3_1", 12, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH3_2", 12, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH3_3", 12, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH3_4", 12, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_HSPLASH3_5", 12, 12, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_SPRAY1", 37, 37, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_FORE_HOSE_SPRAY2", 37, 37, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_POLE", 21, 635, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_TAM0_1", 23, 14, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_TAM0_2", 19, 13, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_TAM1_1", 35, 14, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_TAM1_2", 37, 14, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_TAM2_1", 23, 14, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_POLE_TAM2_2", 19, 13, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_WATER", 0, 40, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHS_1", 15, 7, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHS_2", 22, 12, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHS_3", 21, 12, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHM_1", 0, 72, 0, 0, 0, 0, false, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHM_2", 0, 105, 0, 0, 0, 0, false, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHM_3", 0, 138, 0, 0, 0, 0, false, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHL_1", 61, 27, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHL_2", 88, 47, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_SPLASHL_3", 83, 49, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_RIPPLE_1", 52, 3, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_RIPPLE_2", 68, 6, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_RIPPLE_3", 84, 9, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_WAKE_1", 52, 3, 0, 0, 0, 0, false, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_WAKE_2", 68, 6, 0, 0, 0, 0, false, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_WATER_WAKE_3", 84, 9, 0, 0, 0, 0, false, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_FALL1", 136, 200, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_FALL2", 58, 95, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_FALL3", 70, 81, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_HIT1", 56, 107, 44, 103, 34, 4, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_POPUP1", 126, 200, 100, 159, 81, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_POPUP2", 75, 200, 64, 166, 100, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_WADE1", 23, 108, 17, 94, 52, 0, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_WADE2", 33, 106, 26, 100, 41, 0, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_WADE3", 20, 103, 13, 98, 32, 9, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_FEMALE_WADE4", 47, 107, 24, 87, 34, 2, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_FALL1", 60, 110, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_FALL2", 48, 73, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_FALL3", 58, 43, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_HIT1", 46, 95, 46, 95, 33, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_HIT2", 27, 104, 27, 104, 40, 10, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_POPUP1", 211, 198, 211, 200, 139, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_POPUP2", 135, 198, 135, 200, 210, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_POPUP3", 168, 198, 168, 200, 150, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_POPUP4", 130, 198, 130, 200, 65, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_POPUP5", 190, 198, 190, 200, 210, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_WADE1", 42, 104, 42, 104, 21, 6, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_WADE2", 53, 106, 53, 106, 50, 3, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_WADE3", 43, 106, 43, 106, 60, 4, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_ARTSCI_MALE_WADE4", 65, 97, 65, 97, 70, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_FALL1", 108, 76, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_FALL2", 58, 27, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_FALL3", 35, 18, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_HIT1", 7, 103, 7, 103, 100, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_HIT2", 21, 101, 21, 101, 60, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_POPUP1", 60, 197, 60, 199, 90, 1, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_POPUP2", 83, 199, 83, 201, 71, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_POPUP3", 37, 198, 37, 199, 120, 1, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_POPUP4", 83, 199, 83, 200, 90, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_POPUP5", 46, 199, 46, 200, 83, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_WADE1", 18, 108, 18, 108, 20, 2, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_WADE2", 20, 108, 20, 108, 21, 2, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_WADE3", 25, 113, 25, 113, 15, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_FEMALE_WADE4", 26, 105, 26, 105, 52, 5, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_FALL1", 98, 63, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_FALL2", 139, 40, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_FALL3", 35, 81, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_HIT1", 56, 58, 56, 58, 10, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_POPUP1", 42, 199, 42, 200, 130, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_POPUP2", 102, 196, 102, 197, 116, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_POPUP3", 58, 198, 58, 119, 81, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_POPUP4", 110, 199, 110, 200, 40, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_POPUP5", 159, 199, 159, 200, 90, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_WADE1", 46, 103, 46, 103, 10, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_WADE2", 25, 107, 25, 107, 20, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_COMMIE_MALE_WADE3", 46, 108, 46, 108, 32, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY1_1", 16, 159, 16, 149, 6, 0, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY1_2", 36, 159, 19, 130, 22, 23, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY1_3", 34, 165, 28, 141, 21, 0, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY2_1", 88, 135, 38, 129, 28, 32, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY2_2", 53, 129, 29, 97, 26, 26, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY2_3", 49, 118, 27, 84, 32, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY2_4", 77, 112, 29, 76, 31, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY3_1", 57, 132, 38, 92, 28, 40, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY3_2", 55, 141, 24, 90, 31, 29, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY3_3", 35, 126, 24, 82, 31, 41, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY3_4", 62, 125, 34, 88, 32, 37, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY4_1", 35, 115, 35, 125, 35, 30, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY4_2", 34, 113, 34, 123, 34, 30, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY5_1", 39, 176, 25, 156, 18, 29, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY5_2", 37, 106, 33, 106, 8, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY6_1", 49, 117, 49, 127, 49, 38, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY6_2", 44, 109, 44, 119, 44, 37, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY7_1", 64, 146, 45, 81, 23, 48, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY7_2", 52, 137, 34, 93, 30, 44, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY7_3", 101, 132, 59, 98, 15, 34, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_PIT_UPPER_POPBOY7_4", 45, 146, 45, 112, 30, 34, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PODIUM", 60, 140, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ1_1", 24, 130, 24, 130, 29, 8, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ1_2", 23, 127, 23, 127, 29, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ1_3", 36, 140, 36, 140, 25, 3, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ2_1", 49, 128, 49, 128, 44, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ2_2", 75, 131, 75, 131, 40, 6, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ2_3", 72, 123, 41, 123, 24, 7, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ3_1", 33, 127, 33, 127, 31, 9, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ3_2", 33, 128, 33, 128, 23, 9, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ4_1", 45, 139, 45, 139, 42, 0, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_PREZ_PREZ4_2", 22, 131, 22, 131, 31, 7, true, true, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_APPLEBLOCK", 137, 115, 137, 115, 200, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_BOO1", 135, 126, 135, 126, 200, 23, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_BOO2", 133, 120, 133, 120, 200, 28, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_BOO3", 124, 126, 124, 126, 200, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_JACKETSLAM1", 134, 108, 134, 108, 160, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_JACKETSLAM2", 137, 131, 137, 131, 140, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_JACKETSLAM3", 133, 140, 133, 140, 150, 24, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LAMEFROSH1", 124, 129, 124, 129, 200, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LAMEFROSH2", 124, 125, 124, 125, 200, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LAMEFROSH3", 125, 127, 125, 127, 200, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LOOKULR1", 137, 128, 137, 128, 150, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LOOKULR2", 141, 136, 141, 136, 150, 28, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LOOKULR3", 127, 130, 127, 130, 170, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_LOOKUP1", 132, 116, 132, 116, 170, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_MILLING1", 117, 110, 117, 110, 150, 21, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_MILLING2", 114, 122, 114, 122, 150, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_PART1", 186, 109, 186, 109, 200, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_PART2", 203, 130, 203, 130, 220, 17, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_SHOUT1", 133, 136, 133, 136, 170, 15, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_SHOUT2", 134, 139, 134, 139, 160, 30, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_SHOUT3", 124, 133, 124, 133, 170, 30, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_SLAM1", 134, 108, 134, 108, 150, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_SLAM2", 137, 131, 137, 131, 140, 15, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_SLAM3", 133, 140, 133, 140, 150, 24, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_STAYINALIVE1", 153, 129, 153, 29, 150, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_STAYINALIVE2", 160, 132, 160, 132, 180, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_WAVE1", 174, 211, 174, 211, 220, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_WAVE2", 162, 207, 162, 207, 210, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_ACTION_WAVE3", 154, 202, 154, 202, 220, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_APPLEBLOCK", 146, 102, 146, 102, 150, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_BOO1", 173, 126, 173, 126, 175, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_BOO2", 161, 115, 161, 115, 250, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_BOO3", 168, 121, 168, 121, 250, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_CHEER1", 166, 131, 166, 131, 150, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_CHEER2", 162, 136, 162, 136, 150, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_CHEER3", 159, 134, 159, 134, 150, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_CHEER4", 159, 147, 159, 147, 150, 15, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_LOOKULR1", 162, 125, 162, 125, 150, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_LOOKULR2", 152, 127, 152, 127, 150, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_LOOKULR3", 154, 126, 154, 126, 150, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_LOOKUP1", 158, 107, 158, 107, 150, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_MILLING1", 150, 123, 150, 123, 163, 27, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_MILLING2", 140, 125, 140, 125, 160, 30, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_MILLING3", 164, 129, 164, 129, 150, 32, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_SHOUT1", 133, 124, 133, 124, 170, 20, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_SHOUT2", 134, 112, 134, 112, 170, 24, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_SLAM1", 192, 82, 192, 82, 250, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_SLAM2", 199, 135, 199, 135, 200, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_SLAM3", 177, 142, 177, 142, 180, 40, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_STAYINALIVE1", 185, 126, 185, 126, 180, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_STAYINALIVE2", 171, 122, 171, 122, 180, 129, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_WAVE1", 159, 190, 159, 190, 180, 14, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_WAVE2", 158, 176, 158, 176, 170, 28, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_FRECS_GROUP_WAVE3", 155, 171, 155, 171, 170, 20, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_SCICON_SCICONM1", 80, 241, 75, 220, 75, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_SCICON_SCICONM2", 105, 260, 95, 246, 160, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_SCICON_SCICONM3", 113, 251, 105, 250, 79, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_SCICON_SCICONF1", 102, 212, 102, 212, 53, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_CHARACTERS_SCICON_SCICONF2", 76, 245, 76, 245, 67, 0, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_BACKTREES", 0, 232, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_BACK_BACKDROP", 0, 220, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_CLOUDS", 0, 575, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_GWBALLOONL", 110, 175, 110, 175, 90, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_GWBALLOONLBANG", 110, 175, 110, 175, 90, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_GWBALLOONR", 87, 175, 87, 175, 110, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_GWBALLOONRBANG", 87, 175, 87, 175, 110, 25, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO0_1", 40, 4, 40, 4, 20, 10, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO0_2", 73, 16, 73, 16, 15, 30, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO1_1", 129, 76, 129, 76, 30, 14, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO1_2", 129, 76, 129, 76, 30, 14, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO1_3", 129, 76, 129, 76, 30, 14, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO2_1", 83, 27, 83, 33, 50, 40, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO2_2", 83, 33, 83, 33, 50, 40, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO2_3", 132, 66, 132, 66, 40, 25, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO3_1", 80, 16, 80, 16, 5, 135, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO3_2", 70, 81, 70, 81, 61, 48, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO3_3", 70, 81, 70, 81, 61, 48, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO4_1", 72, 94, 72, 94, 61, 48, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_HIPPO4_2", 72, 85, 72, 85, 61, 48, true, true, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_WORDS1", 30, 74, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_WORDS2", 30, 74, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_WORDS3", 30, 74, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_WORDS4", 30, 74, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_WORDS5", 30, 74, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_SKY_WORDS6", 30, 74, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOBACK", 0, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOAPPLE1", 0, 0, 0, 0, 54, 50, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOAPPLE2", 0, 0, 0, 0, 54, 50, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOAPPLE3", 0, 0, 0, 0, 54, 50, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOPIZZA1", 0, 0, 0, 0, 54, 36, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOPIZZA2", 0, 0, 0, 0, 54, 36, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOPIZZA3", 0, 0, 0, 0, 54, 36, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOBEER1", 0, 0, 0, 0, 54, 51, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOBEER2", 0, 0, 0, 0, 54, 51, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOBEER3", 0, 0, 0, 0, 54, 51, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOEXAM1", 0, 0, 0, 0, 54, 39, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOEXAM2", 0, 0, 0, 0, 54, 39, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_ICOEXAM3", 0, 0, 0, 0, 54, 39, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING1_1", 0, 202, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING1_2", 0, 200, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING1_3", 0, 211, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING1_4", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING2_2", 0, 200, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING2_3", 0, 211, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING2_4", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING2_5", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING3_2", 0, 200, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING3_3", 0, 211, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING3_4", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING3_5", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING4_2", 0, 200, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING4_3", 0, 211, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING4_4", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-SWING4_5", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_F-DOWN", 0, 218, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_RING1", 30, 30, 30, 30, 30, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_RING2", 30, 30, 30, 30, 30, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_RING3", 30, 30, 30, 30, 30, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_RING4", 30, 30, 30, 30, 30, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_RING5", 30, 30, 30, 30, 30, 30, true, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_POWERBAR", 16, 0, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_RINGBAR", 16, 0, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_WATERBAR", 11, 0, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_CONSOLE", 0, 108, 0, 108, 54, 0, true, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_GRID1", -8, 99, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_GRID2", -8, 99, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_GRID3", -8, 99, 0, 0, 0, 0, false, false, true));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_TRI", 78, 14, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_PUB", 100, 14, 0, 0, 0, 0, false, false, false));
						loadInfos.Add(new BitmapLoadInfo("GAME_ICONS_BAN", 104, 14, 0, 0, 0, 0, false, false, false));
                    break;
            }

            // Row i goes to slot startingIndex + i in both frm and frmM. A slot whose normal frame
            // already reports IsInitialized is skipped entirely, so loading a set again neither
            // reloads its textures nor rebuilds its mirrors.
            for (int i = 0; i < loadInfos.Count; i++)
            {
                BitmapLoadInfo info = loadInfos[i];
                // Only the normal frame's IsInitialized is tested. It decides for both arrays, so
                // a mirror is rebuilt only together with its normal frame.
                if (!AIMethods.frm[startingIndex + i].IsInitialized)
                {
					// The trailing false marks the normal, unmirrored frame. LoadBitmap builds its
					// asset path from the frame's szBitmap, so the frame is initialized before the
					// load.
					AIMethods.frm[startingIndex + i].InitFrame(info.BitmapName, info.HotspotX, info.HotspotY, info.SizeX1, info.SizeY1, info.SizeX2, info.SizeY2, false);
                    // Stores the texture in the frame's Tag. The mirrored frame below reads the
                    // texture width from there, so this load must come first.
                    LoadBitmap(AIMethods.frm[startingIndex + i]);

					// The mirrored frame gets the same row values plus true and a reference to the
					// normal frame, but no texture of its own. DrawBitmap draws a mirrored frame
					// with its frmUnMirrored texture flipped horizontally, and DisposeAll disposes
					// textures only through frm.
					FrameDesc frdMirrored = AIMethods.frmM[startingIndex + i];
					frdMirrored.InitFrame(info.BitmapName, info.HotspotX, info.HotspotY, info.SizeX1, info.SizeY1, info.SizeX2, info.SizeY2, true, AIMethods.frm[startingIndex + i]);
					
					// nX1 and nX2 are swapped on the mirrored frame, so its first and second
					// values trade places relative to the normal frame.
					int t = frdMirrored.nX1;
					frdMirrored.nX1 = frdMirrored.nX2;
					frdMirrored.nX2 = t;
					// Width of the normal frame's freshly loaded texture, used to reflect the
					// hotspot across the image.
					int textureWidth = (AIMethods.frm[startingIndex + i].Tag as Texture2D).Width;
					// Reflects hotspot X about the texture width. For a 100-pixel-wide texture, a
					// hotspot X of 32 becomes 68 on the mirrored frame. Hotspot Y is left as it
					// was, since the flip is only horizontal.
					frdMirrored.nHotSpotX = textureWidth - frdMirrored.nHotSpotX;
                }
            }

			// Resumed only after every slot's load has returned, including LoadBitmap's wait for a
			// nonzero texture width.
			Globals.GameTimerService.ResumeUpdateCountTimer();

            return true;
        }

        /// <summary>
        /// Disposes every texture held in the Tag entries of frm, skipping entries that hold no
        /// texture and textures already disposed, such as one released by ReleaseBitmap. It then
        /// disposes the colour-remapping effect. Nothing here clears Tag or resets a frame's
        /// IsInitialized state. Because Initialize checks IsDisposed, a later Initialize loads a
        /// fresh effect.
        /// </summary>
        public bool DisposeAll()
        {
            // Only frm is walked, because frmM entries hold no textures of their own.
            foreach (FrameDesc desc in AIMethods.frm)
            {
                Texture2D texture = desc.Tag as Texture2D;
                if (texture != null && !texture.IsDisposed)
                    texture.Dispose();
            }

			// Disposed after the textures. Drawing or a draw call must not run again until
			// Initialize has reloaded the effect.
			ColorRemappingEffect.Dispose();
            return true;
        }

        /// <summary>
        /// Loads the texture through the content manager by asset name, with no file extension, so
        /// szBitmap must match a built content asset under Assets\Graphics. The loop polls every 5
        /// milliseconds until the texture reports a nonzero width. The texture is stored in Tag,
        /// where DrawBitmap, DisposeAll and the mirror setup look for it. It always returns true.
        /// </summary>
        private bool LoadBitmap(FrameDesc frametype)
        {
			// The path is joined with backslashes, and the content manager resolves it relative to
			// its root directory.
			Texture2D bitmap = Game1.Instance.content.Load<Texture2D>("Assets\\Graphics\\" + frametype.szBitmap);
			while (bitmap.Width == 0) Thread.Sleep(5);
            frametype.Tag = bitmap;
            return true;
        }

        /// <summary>
        /// Disposes the frame's texture if Tag holds one and returns true either way. Tag still
        /// references the disposed texture afterwards, which DisposeAll tolerates through its
        /// IsDisposed check.
        /// </summary>
        private bool ReleaseBitmap(FrameDesc frametype)
        {
            Texture2D t = frametype.Tag as Texture2D;
            if (t == null)
                return true;

            t.Dispose();

            return true;
        }

        /// <summary>
        /// Shrinks the drawn area by 0.025 of its fitted size per call, clamped at 0.5, so starting
        /// from 1.0 about twenty calls reach the floor. The new factor takes effect at the next
        /// Drawing, which rebuilds the offsets and the scissor rectangle.
        /// </summary>
        public void IncreaseSafeArea()
        {
            ScaleFactorSA -= 0.025f;

            if (ScaleFactorSA < 0.5f)
                ScaleFactorSA = 0.5f;
        }

        /// <summary>
        /// Grows the drawn area back by 0.025 per call, up to the full fitted size of 1.0. The
        /// clamp also absorbs float rounding left over from repeated steps.
        /// </summary>
        public void DecreaseSafeArea()
        {
            ScaleFactorSA += 0.025f;

            if (ScaleFactorSA > 1.0f)
                ScaleFactorSA = 1.0f;
        }

	    /// <summary>
	    /// Starts a frame and must be paired with Drawn: it clears, recomputes the layout fields,
	    /// sets the scissor rectangle and opens the batch with the effect active. Example: a 1280
	    /// by 720 viewport with ScaleFactorSA 0.9 gives ratios of 2.0 and 1.5, so ScaleFactorAR is
	    /// 1.5, the area is 960 by 720 and the offsets are 160 and 0. The safe-area inset adds 48
	    /// and 36, so the total scale is 1.35, the origin is (208, 36) and the scissor rectangle is
	    /// 864 by 648.
	    /// </summary>
	    public void Drawing()
        {
            // Scissoring is switched off first, so the previous frame's rectangle cannot limit the
            // clear and the background reaches every edge of the viewport.
            Game1.Instance.graphics.GraphicsDevice.RenderState.ScissorTestEnable = false;
            
            // Clears the whole viewport to dark gray, including the parts the scaled screen will
            // not cover.
            Game1.Instance.graphics.GraphicsDevice.Clear(BackgroundColor);

            int winWidth, winHeight;
            float arWindow, arScreen;
            int realWidth, realHeight;
            winWidth = Game1.Instance.graphics.GraphicsDevice.Viewport.Width;
            winHeight = Game1.Instance.graphics.GraphicsDevice.Viewport.Height;
            // Ratios of the viewport to the 640 by 480 logical size. Taking the smaller keeps 4:3
            // and fits both dimensions, leaving bars on the longer side.
            arWindow = (winWidth / 640f);
            arScreen = (winHeight / 480f);
            // An 800 by 600 viewport gives 1.25 for both ratios, so the area fills it with no
            // bars. A 1280 by 720 viewport takes the height ratio of 1.5, leaving 160-pixel bars
            // on the left and right.
            ScaleFactorAR = Math.Min(arWindow, arScreen);
            // Truncated to whole pixels, so a scale near 1.333 gives a width of 853 rather than a
            // fraction.
            realWidth = (int)(ScaleFactorAR * 640f);
            realHeight = (int)(ScaleFactorAR * 480f);
            // Integer halving centres the area. When the leftover is odd, the extra pixel ends up
            // on the right or bottom.
            HorizontalShiftAR = (winWidth - realWidth) / 2;
            VerticalShiftAR = (winHeight - realHeight) / 2;

            // Half the space freed by shrinking with ScaleFactorSA, which keeps the shrunk area
            // centred inside the fitted one. The casts truncate toward zero.
            HorizontalShiftSA = (int)((1 - ScaleFactorSA) * realWidth * 0.5f);
            VerticalShiftSA = (int)((1 - ScaleFactorSA) * realHeight * 0.5f);

            // Calculate cumulative shift
            ScaleFactorTotal = ScaleFactorAR * ScaleFactorSA;
            HorizontalShiftTotal = HorizontalShiftAR + HorizontalShiftSA;
            VerticalShiftTotal = VerticalShiftAR + VerticalShiftSA;

            // The scissor rectangle matches the scaled logical area. Sprites drawn beyond 0 to 640
            // or 0 to 480 in logical coordinates are clipped instead of being drawn over the bars.
            Game1.Instance.graphics.GraphicsDevice.RenderState.ScissorTestEnable = true;
            Game1.Instance.graphics.GraphicsDevice.ScissorRectangle = new
                Rectangle(HorizontalShiftTotal, VerticalShiftTotal, (int)(ScaleFactorTotal * 640f), (int)(ScaleFactorTotal * 480f));
		    
            // The batch is opened only after the layout fields are final, because each draw call
            // computes its viewport position from them when the sprite is queued.
            this.BeginBatchWithEffect();
        }

        /// <summary>
        /// Closes the frame opened by Drawing. The deferred sprites are submitted here, while the
        /// effect pass is still active.
        /// </summary>
        public void Drawn()
        {
			this.EndBatchWithEffect();
        }

		/// <summary>
		/// Deferred mode queues sprites until End, alpha blending combines them with what is
		/// already drawn, and SaveStateMode.None leaves device state as the batch set it. The
		/// effect and its first pass are begun after the batch, so that pass is active when End
		/// submits the queued sprites.
		/// </summary>
		private void BeginBatchWithEffect()
		{
		    Game1.Instance.ForegroundBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.None);
			this.ColorRemappingEffect.Begin();
			this.ColorRemappingEffect.CurrentTechnique.Passes[0].Begin();
		}

		/// <summary>
		/// The batch ends first, so its queued sprites are drawn while pass 0 is still active;
		/// ending the pass or the effect first would submit those sprites without it. The order is
		/// the reverse of BeginBatchWithEffect.
		/// </summary>
		private void EndBatchWithEffect()
		{
			Game1.Instance.ForegroundBatch.End();
			this.ColorRemappingEffect.CurrentTechnique.Passes[0].End();
			this.ColorRemappingEffect.End();
		}

		/// <summary>
		/// Called at the start of every draw. It compares the requested replace and substitute
		/// colours with the cached pair and, on any difference, flushes the batch, stores the new
		/// pair and sets the effect parameters before reopening. The flush matters because a
		/// deferred batch draws nothing until End, so changing parameters without it would recolour
		/// sprites already queued. Both arrays need at least three bytes, and only the first three
		/// are read; null arrays throw on the first comparison.
		/// </summary>
		private void EndAndBeginBatchIfNeeded(byte[] replaceRGB, byte[] substituteRGB)
		{
			// Any single differing channel in either colour is enough to force the restart.
			bool needsReplacement = replaceRGB[0] != this.LastReplaceBytes[0]
				|| replaceRGB[1] != this.LastReplaceBytes[1]
				|| replaceRGB[2] != this.LastReplaceBytes[2]
				|| substituteRGB[0] != this.LastSubstituteBytes[0]
				|| substituteRGB[1] != this.LastSubstituteBytes[1]
				|| substituteRGB[2] != this.LastSubstituteBytes[2];
			// Runs of draws that share one colour pair cost no restart, while draws that alternate
			// between pairs restart the batch on every call.
			if (needsReplacement)
			{
				this.EndBatchWithEffect();
				// Copied rather than referenced, so a caller that changes its array later cannot
				// leave the cache stale.
				Array.Copy(replaceRGB, LastReplaceBytes, 3);
				Array.Copy(substituteRGB, LastSubstituteBytes, 3);
				// Bytes become floats from 0 to 1 for the shader; for example, (255, 128, 0)
				// becomes (1.0, about 0.502, 0.0).
				ColorRemappingEffect.Parameters["ColorToReplace"].SetValue(
					new Vector3(replaceRGB[0] / 255.0f, replaceRGB[1] / 255.0f, replaceRGB[2] / 255.0f));
				ColorRemappingEffect.Parameters["ColorToSubstitute"].SetValue(
					new Vector3(substituteRGB[0] / 255.0f, substituteRGB[1] / 255.0f, substituteRGB[2] / 255.0f));
				// Reopening begins the effect pass again, so later sprites in this frame are drawn
				// with the new colours.
				this.BeginBatchWithEffect();
			}
		}

        /// <summary>
        /// Counts one frame per call. Once more than 1000 milliseconds of game time have passed
        /// since the last measurement, it publishes the count and starts a new window. Example:
        /// with calls from 0 ms onward, the call at 1016 ms is counted first and then publishes a
        /// total of, say, 61. Each window restarts at the measuring call's time rather than on an
        /// exact second boundary.
        /// </summary>
        public void RenderToScreen()
        {
            this.currentFrameFpsCount++;
            double currentTickCount = Game1.GameTime.TotalGameTime.TotalMilliseconds;
            if (currentTickCount - this.lastFpsMeasurementTime > 1000)
            {
                this.lastFpsMeasurementTime = currentTickCount;
                this.currentFps = this.currentFrameFpsCount;
                this.currentFrameFpsCount = 0;
            }
        }

        /// <summary>
        /// Returns the count from the last completed window. It reads 0 until a RenderToScreen call
        /// first finds game time beyond 1000 milliseconds.
        /// </summary>
        public int GetFps()
        {
            return this.currentFps;
        }

        /// <summary>
        /// Sets the effect to the three-zero pair first, because text shares the batch with bitmaps
        /// that may have changed the pair. The logical position maps as in DrawBitmap, and the font
        /// is drawn at half the total scale, so at ScaleFactorTotal 1.35 the glyphs are scaled by
        /// 0.675.
        /// </summary>
        public void DrawText(TSprite associatedSprite, SpriteTextType textType, string text, int x, int y, byte r, byte g, byte b, byte a)
        {
			this.EndAndBeginBatchIfNeeded(BlackBytes, BlackBytes);
        	SpriteFont targetFont = null;
			// Picks the font from the text type; Small and Large are the two cases handled.
			switch (textType)
			{
				case SpriteTextType.Small:
					targetFont = this.SmallFont;
					break;
				case SpriteTextType.Large:
					targetFont = this.LargeFont;
					break;
			}
            // With Vector2.Zero as origin, the string's top-left corner sits at the mapped point;
            // rotation and layer depth are zero and no sprite effect is applied.
            Game1.Instance.ForegroundBatch.DrawString(
                targetFont, 
                text,
                new Vector2(HorizontalShiftTotal + ScaleFactorTotal * x, VerticalShiftTotal + ScaleFactorTotal * y),
				new Color(r, g, b, a),
                0.0f,
                Vector2.Zero,
				ScaleFactorTotal * 0.5f,
                SpriteEffects.None,
                0.0f);
        }

        /// <summary>
        /// Applies the requested colour pair to the effect, then queues the texture with its
        /// top-left corner at the mapped logical point. For example, nScrx 100 at a total scale of
        /// 1.35 with a horizontal offset of 208 places the texture's left edge at 343. No hotspot
        /// offset is applied here. The texture is scaled uniformly by ScaleFactorTotal and tinted
        /// white, which leaves its sampled colours unchanged.
        /// </summary>
        public void DrawBitmap(TSprite associatedSprite, FrameDesc frametype, int nScrx, int nScry, byte[] replaceRGB, byte[] substituteRGB)
        {
			this.EndAndBeginBatchIfNeeded(replaceRGB, substituteRGB);
            // A mirrored frame has no texture in its own Tag, so it borrows the frmUnMirrored
            // texture and flips it with SpriteEffects.FlipHorizontally. The flip keeps the same
            // destination area, so the image still starts at the mapped corner.
            if (frametype.bIsMirror)
            {
                // A direct cast rather than "as", so a frmUnMirrored that is not a FrameDesc
                // throws InvalidCastException instead of yielding null.
                FrameDesc frdUnMirrored = (FrameDesc)frametype.frmUnMirrored;

                Game1.Instance.ForegroundBatch.Draw(
                    frdUnMirrored.Tag as Texture2D,
                    new Vector2(HorizontalShiftTotal + ScaleFactorTotal * nScrx, VerticalShiftTotal + ScaleFactorTotal * nScry),
                    null,
                    Color.White,
                    0f,
                    Vector2.Zero,
                    ScaleFactorTotal,
                    SpriteEffects.FlipHorizontally,
                    0f);
            }
            else
            {
                // A normal frame uses its own texture from Tag, which LoadBitmap filled, so its
                // set must have been loaded through LoadBitmapSet before it is drawn.
                Game1.Instance.ForegroundBatch.Draw(
                    frametype.Tag as Texture2D,
                    new Vector2(HorizontalShiftTotal + ScaleFactorTotal * nScrx, VerticalShiftTotal + ScaleFactorTotal * nScry),
                    null,
                    Color.White,
                    0f,
                    Vector2.Zero,
                    ScaleFactorTotal,
                    SpriteEffects.None,
                    0f);
            }
        }

	    #endregion
    }
}
