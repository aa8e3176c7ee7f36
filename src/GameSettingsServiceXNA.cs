/*
 * Saves the game's settings list as an XML file inside a storage container and reads it back. Both
 * public methods first run CheckForStorageDevice. It asks the player to pick a storage device only
 * when none is held or the held one is disconnected, then keeps the chosen device in a field for
 * later calls. Saving and loading open the same container and file name, so the two must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Storage;
using System.Xml;

namespace Legend2007XNA
{
    public class GameSettingsServiceXNA : IGameSettingsService
    {
        /// <summary>
        /// Handle of the pending storage device guide request, polled until it completes.
        /// </summary>
        private IAsyncResult result;
        /// <summary>
        /// Set while the guide is being handled, so a nested call made during the wait loop does
        /// not show a second guide.
        /// </summary>
        private bool ShowingStorageDeviceGuide;
        private StorageDevice device;

        /// <summary>
        /// The device check's result is ignored here; only the connection test decides whether
        /// anything is written, so with no device nothing is saved.
        /// </summary>
        public void SaveSettings(List<PoleGameSetting> settings)
        {
            CheckForStorageDevice();

            if (device != null && device.IsConnected)
            {
                DoSaveGame(device, settings);
            }
        }

        /// <summary>
        /// Returns false only when showing or ending the guide throws; a call that finds the guard
        /// flag already set returns true without touching the device.
        /// </summary>
        private bool CheckForStorageDevice()
        {
            try
            {
                if (ShowingStorageDeviceGuide == false)
                {
                    ShowingStorageDeviceGuide = true;

                    if (device == null || device.IsConnected == false)
                    {
                        result = StorageDevice.BeginShowStorageDeviceGuide(Microsoft.Xna.Framework.PlayerIndex.One, null, null);

                        // Polls the asynchronous guide, calling Game1.Instance.Tick on each pass
                        // instead of blocking until the player chooses.
                        while (result.IsCompleted == false)
                        {
                            // This will wait for the operation fully finish
                            Game1.Instance.Tick();
                        }

                        // Retrieve the device
                        device = StorageDevice.EndShowStorageDeviceGuide(result);

                    }

                    ShowingStorageDeviceGuide = false;
                }


            }
            catch (Exception)
            {
                // Clearing the flag here keeps one failed attempt from stopping every later call
                // from showing the guide.
                ShowingStorageDeviceGuide = false;
                return false;
            }
            return true;
        }

        public List<PoleGameSetting> LoadSettings()
        {
            // The device is read only after the check has had the chance to obtain one.
            if (CheckForStorageDevice() && device != null && device.IsConnected)
            {
                List<PoleGameSetting> settings = DoLoadGame(device);
                if (settings != null)
                    return settings;
            }

            // Callers always get a list: an empty one when there is no device, no file, or the
            // file could not be read.
            return new List<PoleGameSetting>();
        }
        private static void DoSaveGame(StorageDevice device, List<PoleGameSetting> settings)
        {

            // Container and file names must match those in DoLoadGame.
            StorageContainer container = device.OpenContainer("Legend of the Greasepole 2007");
            
            string filename = Path.Combine(container.Path, "Settings.sav");


            XmlWriterSettings options = new XmlWriterSettings();
            options.Indent = false;
            options.ConformanceLevel = ConformanceLevel.Document;

            XmlWriter writer = null;
            try
            {
                writer = XmlWriter.Create(filename, options);
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<PoleGameSetting>));
                serializer.Serialize(writer, settings);

                writer.Flush();
            }
            finally
            {
                // The writer is closed before the container is disposed, and both steps run even
                // if serialization throws.
                if (writer != null)
                    writer.Close();

                // Dispose the container, to commit changes
                container.Dispose();
            }
        }

        /// <summary>
        /// Returns null when the file is missing or an exception occurs before deserialization
        /// finishes; LoadSettings turns that null into an empty list.
        /// </summary>
        private static List<PoleGameSetting> DoLoadGame(StorageDevice device)
        {
            StorageContainer container = null;

            List<PoleGameSetting> toReturn = null;
            try
            {
                // Open a storage container
                container = device.OpenContainer("Legend of the Greasepole 2007");

                // Get the path of the save game
                string filename = Path.Combine(container.Path, "Settings.sav");

                // Check to see whether the save exists
                if (!File.Exists(filename))
                {
                    // If not, do nothing
                    return null;
                }


                // The whole file is read into memory and its reader closed before deserializing
                // from a StringReader.
                System.IO.StreamReader rdr = new StreamReader(filename);
                string file = rdr.ReadToEnd();
                rdr.Close();
                rdr.Dispose();

                System.IO.StringReader sr = new StringReader(file);

                // Open the file
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<PoleGameSetting>));
                toReturn = serializer.Deserialize(sr) as List<PoleGameSetting>;

                sr.Close();
                sr.Dispose();

            }
            catch (Exception)
            {
            }
            finally
            {
                // Dispose the container, to commit changes
                if (container != null)
                    container.Dispose();
            }

            return toReturn;
        }
    }
}
