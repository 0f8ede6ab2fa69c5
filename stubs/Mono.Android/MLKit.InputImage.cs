/*
 * Stand-in: ML Kit's Java class com/google/mlkit/vision/common/InputImage, the Java side that the
 * binding calls through the stand-in Java VM, written from the binding's calls and ML Kit's
 * published API docs. Its methods carry their Java names, by which the VM finds them.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Java.Nio;

namespace Com.Google.Mlkit.Vision.Common
{
    internal sealed class InputImage
    {
        /// <summary>The format of an image made from a Bitmap.</summary>
        const int ImageFormatBitmap = -1;

        readonly int width, height, rotationDegrees, format;
        Bitmap? bitmap;
        ByteBuffer? byteBuffer;
        Image? mediaImage;
        Matrix? coordinatesMatrix;

        InputImage (int width, int height, int rotationDegrees, int format)
        {
            if (rotationDegrees is not (0 or 90 or 180 or 270))
                throw new global::Java.Lang.IllegalArgumentException ($"Invalid rotation: {rotationDegrees}; only 0, 90, 180 and 270 are supported.");
            this.width = width;
            this.height = height;
            this.rotationDegrees = rotationDegrees;
            this.format = format;
        }

        public static InputImage fromBitmap (Bitmap bitmap, int rotationDegrees)
            => new InputImage (NotNull (bitmap).Width, bitmap.Height, rotationDegrees, ImageFormatBitmap) { bitmap = bitmap };

        /// <summary>The Java array is wrapped, not copied, as the image's ByteBuffer.</summary>
        public static InputImage fromByteArray (byte[] byteArray, int width, int height, int rotationDegrees, int format)
            => fromByteBuffer (ByteBuffer.Wrap (NotNull (byteArray)), width, height, rotationDegrees, format);

        public static InputImage fromByteBuffer (ByteBuffer byteBuffer, int width, int height, int rotationDegrees, int format)
            => new InputImage (width, height, rotationDegrees, format) { byteBuffer = NotNull (byteBuffer) };

        /// <summary>Decodes the file that the Uri names into a Bitmap of its size.</summary>
        public static InputImage fromFilePath (Context context, global::Android.Net.Uri uri)
        {
            NotNull (context);
            var path = NotNull (uri).Path;
            try {
                using var decoded = global::SixLabors.ImageSharp.Image.Load (path);
                return fromBitmap (Bitmap.CreateBitmap (decoded.Width, decoded.Height, Bitmap.Config.Argb8888), 0);
            } catch (Exception e) when (e is global::System.IO.IOException || e is UnauthorizedAccessException || e is global::SixLabors.ImageSharp.ImageFormatException) {
                throw new global::Java.IO.IOException ($"Could not read {path}: {e.Message}");
            }
        }

        public static InputImage fromMediaImage (Image image, int rotationDegrees)
            => new InputImage (NotNull (image).Width, image.Height, rotationDegrees, image.Format) { mediaImage = image };

        public static InputImage fromMediaImage (Image image, int rotationDegrees, Matrix coordinatesMatrix)
        {
            var result = fromMediaImage (image, rotationDegrees);
            result.coordinatesMatrix = coordinatesMatrix;
            return result;
        }

        public Bitmap? getBitmapInternal () => bitmap;

        public ByteBuffer? getByteBuffer () => byteBuffer;

        public Matrix? getCoordinatesMatrix () => coordinatesMatrix;

        public int getFormat () => format;

        public int getHeight () => height;

        public Image? getMediaImage () => mediaImage;

        public int getRotationDegrees () => rotationDegrees;

        public int getWidth () => width;

        public Image.Plane[]? getPlanes () => mediaImage?.GetPlanes ();

        static T NotNull<T> (T? value) where T : class
            => value ?? throw new global::Java.Lang.NullPointerException ($"A null {typeof (T).Name} was given.");
    }
}
