// Stand-in for Unity's downloads, textures and text and image components (UnityEngine, UnityEngine.UI):
// WWW does a real GET of http(s) and file:// URLs, Texture2D reads its size from PNG bytes and
// encodes a valid PNG, and setting a text or an image prints what a player would see.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> download;
        byte[] bytes;
        public string error;

        public WWW(string url)
        {
            download = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(url.Substring("file://".Length)))
                : http.GetByteArrayAsync(url);
        }

        /// <summary>Waits for the download; a coroutine that yields this WWW resumes after it.</summary>
        internal void Finish()
        {
            if (bytes != null || error != null) return;
            // Unity's WWW never blocks the frame; here the whole frame waits, up to the client's
            // 10-second timeout.
            try { bytes = download.GetAwaiter().GetResult(); }
            catch (Exception e) { error = e.Message; }
        }

        public Texture2D texture => Texture2D.FromPng(bytes);
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        public int width, height;
        byte[] png;

        public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGB24, bool mipChain = false)
        {
            this.width = width;
            this.height = height;
        }

        internal static Texture2D FromPng(byte[] data)
        {
            var texture = new Texture2D(8, 8); // Unity's stand-in picture for bytes that are no image
            texture.LoadImage(data);
            return texture;
        }

        public bool LoadImage(byte[] data)
        {
            // Only PNG is read; Unity's LoadImage also takes JPG, which here returns false and
            // leaves the size unchanged.
            if (data == null || data.Length < 24 || Encoding.ASCII.GetString(data, 1, 3) != "PNG") return false;
            width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            png = data;
            return true;
        }

        // The stand-in's screen is blank: what is read from it encodes as a blank picture.
        public void ReadPixels(Rect source, int destX, int destY) => png = null;

        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            // A loaded PNG comes back byte for byte, where Unity encodes the texture's current
            // pixels.
            if (png != null) return png;
            var file = new MemoryStream();
            file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8; // bits per channel
            header[9] = 2; // RGB
            Chunk(file, "IHDR", header);
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
                z.Write(new byte[height * (1 + 3 * width)]);
            Chunk(file, "IDAT", pixels.ToArray());
            Chunk(file, "IEND", Array.Empty<byte>());
            return file.ToArray();
        }

        static void Chunk(Stream file, string type, byte[] data)
        {
            var head = new byte[8];
            BinaryPrimitives.WriteInt32BigEndian(head, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
            var crc = new Crc32();
            crc.Append(head.AsSpan(4));
            crc.Append(data);
            file.Write(head);
            file.Write(data);
            var sum = new byte[4];
            BinaryPrimitives.WriteUInt32BigEndian(sum, crc.GetCurrentHashAsUInt32());
            file.Write(sum);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;

        /// <summary>
        /// rect and pivot are dropped, so the sprite holds the whole texture, while Unity's sprite
        /// covers only rect.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public class TextMesh : Component
    {
        string shown;
        public string text
        {
            get => shown;
            set { shown = value; Console.WriteLine("[Unity] " + name + " text: " + value); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown;
        public string text
        {
            get => shown;
            set { shown = value; Console.WriteLine("[Unity] " + name + " text: " + value); }
        }
    }

    public class Image : Behaviour
    {
        Sprite picture;
        bool drawn = true;

        public Sprite sprite
        {
            get => picture;
            set { picture = value; Console.WriteLine("[Unity] " + name + " image: " + value.texture.width + "x" + value.texture.height + " picture"); }
        }

        public override bool enabled
        {
            get => drawn;
            set { drawn = value; Console.WriteLine("[Unity] " + name + " image " + (value ? "shown" : "hidden")); }
        }
    }
}
