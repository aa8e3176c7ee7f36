// A plain stand-in for XNA Game Studio 3.1 (Microsoft.Xna.Framework.Content): assets are read from
// their source files under RootDirectory beside the program, not from built .xnb files.
using System;
using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message)
            : base(message)
        {
        }
    }

    public class ContentManager
    {
        internal ContentManager()
        {
            RootDirectory = "";
        }

        public string RootDirectory { get; set; }

        /// <summary>
        /// Reads a Texture2D from NAME.png, a SpriteFont from NAME.spritefont and an Effect from
        /// NAME.fx. A backslash in the name separates folders.
        /// </summary>
        public T Load<T>(string assetName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, RootDirectory, assetName.Replace('\\', Path.DirectorySeparatorChar));
            object asset;
            if (typeof(T) == typeof(Texture2D))
                asset = LoadTexture(ExistingFile(path + ".png"));
            else if (typeof(T) == typeof(SpriteFont))
                asset = LoadFont(ExistingFile(path + ".spritefont"));
            else if (typeof(T) == typeof(Effect))
                asset = LoadEffect(ExistingFile(path + ".fx"));
            else
                throw new ContentLoadException("Cannot load " + assetName + " as " + typeof(T).Name + ".");
            return (T)asset;
        }

        private static string ExistingFile(string file)
        {
            if (!File.Exists(file))
                throw new ContentLoadException("File not found: " + file);
            return file;
        }

        /// <summary>
        /// The size comes from the PNG header: the IHDR chunk at byte 12 holds the width, then the
        /// height, each four bytes big-endian.
        /// </summary>
        private static Texture2D LoadTexture(string file)
        {
            byte[] header = new byte[24];
            using (FileStream stream = File.OpenRead(file))
            {
                if (stream.Read(header, 0, header.Length) < header.Length || Encoding.ASCII.GetString(header, 12, 4) != "IHDR")
                    throw new ContentLoadException("Not a PNG file: " + file);
            }
            return new Texture2D(BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20)));
        }

        private static SpriteFont LoadFont(string file)
        {
            XDocument description = XDocument.Load(file);
            return new SpriteFont(description.Descendants("FontName").First().Value,
                                  float.Parse(description.Descendants("Size").First().Value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The parameters are the global variables the file declares at the start of a line, and the
        /// technique has the passes it declares.
        /// </summary>
        private static Effect LoadEffect(string file)
        {
            string source = File.ReadAllText(file);
            var parameters = Regex.Matches(source, @"^(?:uniform\s+)?(?:float\w*|int|bool|texture)\s+(\w+)\s*[;=]", RegexOptions.Multiline)
                                  .Select(m => m.Groups[1].Value);
            return new Effect(parameters, Regex.Matches(source, @"\bpass\s+\w+").Count);
        }
    }
}
