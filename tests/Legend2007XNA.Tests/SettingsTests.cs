/*
 * Checks that settings saved by one settings service load back through another, with their names,
 * values and order kept, in a Settings.sav file in the storage folders under SavedGames beside the
 * program. A file that holds something other than settings, or no file at all, loads as an empty
 * list. SettingsFiles finds that file, and GameTests uses it as well.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Legend2007XNA.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The settings files in the storage containers beside the program.
        /// </summary>
        public static string[] SettingsFiles()
        {
            string savedGames = Path.Combine(AppContext.BaseDirectory, "SavedGames");
            // Every subfolder is searched because each storage container is its own folder under
            // SavedGames; with no SavedGames folder the result is an empty array.
            return Directory.Exists(savedGames) ? Directory.GetFiles(savedGames, "Settings.sav", SearchOption.AllDirectories) : new string[0];
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            // A second service does the loading, so the values can only come from the file.
            new GameSettingsServiceXNA().SaveSettings(new List<PoleGameSetting>
            {
                new PoleGameSetting { Name = "Volume", Value = "80" },
                new PoleGameSetting { Name = "SafeArea", Value = "0.9" },
            });

            List<PoleGameSetting> loaded = new GameSettingsServiceXNA().LoadSettings();

            Assert.Equal(2, loaded.Count);
            Assert.Equal("Volume", loaded[0].Name);
            Assert.Equal("80", loaded[0].Value);
            Assert.Equal("SafeArea", loaded[1].Name);
            Assert.Equal("0.9", loaded[1].Value);
        }

        [Fact]
        public void AMissingOrUnreadableFileLoadsAsAnEmptyList()
        {
            GameSettingsServiceXNA service = new GameSettingsServiceXNA();
            service.SaveSettings(new List<PoleGameSetting> { new PoleGameSetting { Name = "Volume", Value = "80" } });
            string file = Assert.Single(SettingsFiles());

            // The file is overwritten with text that is not settings, and loading must give an
            // empty list rather than fail.
            File.WriteAllText(file, "not settings");
            Assert.Empty(service.LoadSettings());

            File.Delete(file);
            Assert.Empty(service.LoadSettings());
        }
    }
}
