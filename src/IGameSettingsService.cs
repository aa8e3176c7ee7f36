using System.Collections.Generic;

namespace Legend2007XNA
{
    /// <summary>
    /// Keeps the player's settings between runs.
    /// </summary>
    public interface IGameSettingsService
    {
        void SaveSettings(List<PoleGameSetting> settings);
        List<PoleGameSetting> LoadSettings();
    }

    /// <summary>
    /// One named setting and its value, as the settings file holds it.
    /// </summary>
    public class PoleGameSetting
    {
        public string Name;
        public string Value;
    }
} // Legend2007XNA
