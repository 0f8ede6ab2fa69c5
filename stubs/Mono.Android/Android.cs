/*
 * Stand-in: the Android platform classes that the binding passes. Each is its own Java object on
 * the stand-in Java VM and holds its data in plain fields.
 */
using System;

namespace Android.Graphics
{
    public class Bitmap : global::Java.Lang.Object
    {
        Bitmap (int width, int height)
        {
            Width = width;
            Height = height;
        }

        public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (width, height);

        public int Width { get; }

        public int Height { get; }

        public sealed class Config : global::Java.Lang.Object
        {
            Config ()
            {
            }

            public static Config Argb8888 { get; } = new Config ();
        }
    }

    public class Matrix : global::Java.Lang.Object
    {
    }
}

namespace Android.Media
{
    /// <summary>Stands in for a camera frame: its size, format and planes.</summary>
    public class Image : global::Java.Lang.Object
    {
        readonly Plane[] planes;

        public Image (int width, int height, int format, Plane[] planes)
        {
            Width = width;
            Height = height;
            Format = format;
            this.planes = planes;
        }

        public int Width { get; }

        public int Height { get; }

        public int Format { get; }

        public Plane[] GetPlanes () => planes;

        /// <summary>One plane of the frame: its pixels and strides.</summary>
        public class Plane : global::Java.Lang.Object
        {
            public Plane (global::Java.Nio.ByteBuffer buffer, int pixelStride, int rowStride)
            {
                Buffer = buffer;
                PixelStride = pixelStride;
                RowStride = rowStride;
            }

            public global::Java.Nio.ByteBuffer Buffer { get; }

            public int PixelStride { get; }

            public int RowStride { get; }
        }
    }
}

namespace Java.Nio
{
    public class ByteBuffer : global::Java.Lang.Object
    {
        readonly byte[] array;

        ByteBuffer (byte[] array) => this.array = array;

        /// <summary>A buffer over the array itself, not a copy.</summary>
        public static ByteBuffer Wrap (byte[] array) => new ByteBuffer (array);

        public int Capacity () => array.Length;

        public sbyte Get (int index) => (sbyte) array [index];
    }
}

namespace Android.Content
{
    public abstract class Context : global::Java.Lang.Object
    {
    }
}

namespace Android.App
{
    public class Application : global::Android.Content.Context
    {
        public static global::Android.Content.Context Context { get; } = new Application ();
    }
}

namespace Android.Net
{
    public class Uri : global::Java.Lang.Object
    {
        readonly string uriString;

        Uri (string uriString) => this.uriString = uriString;

        public static Uri Parse (string uriString) => new Uri (uriString);

        /// <summary>The decoded path of a file:// Uri, or a plain path as it is.</summary>
        public string Path => uriString.StartsWith ("file:", StringComparison.OrdinalIgnoreCase) ? new global::System.Uri (uriString).LocalPath : uriString;
    }
}
