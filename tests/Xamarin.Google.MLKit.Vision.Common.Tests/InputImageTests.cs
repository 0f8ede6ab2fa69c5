/*
 * Checks that each InputImage factory on the managed side reaches the matching Java factory and
 * that the getters give back what that factory stored: size, rotation, format and the same Bitmap,
 * ByteBuffer, media Image or Matrix. Java-side errors, such as a bad rotation, a null array or an
 * unreadable file, arrive as the Java.Lang or Java.IO exception types. The last test builds a
 * managed subclass over an existing Java object and shows that a virtual call made from the JNI
 * side runs its overrides.
 */
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Java.Nio;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xamarin.Google.MLKit.Vision.Common;
using Xunit;
using Image = Android.Media.Image;

namespace Xamarin.Google.MLKit.Vision.Common.Tests
{
    public class InputImageTests
    {
        const int Nv21 = 17, Yv12 = 842094169, Yuv420888 = 35;

        /// <summary>
        /// Gives plane i (1 to 3) a buffer of 8/i bytes, pixel stride i and row stride 4/i, so the
        /// three planes hold 8, 4 and 2 bytes with row strides 4, 2 and 1.
        /// </summary>
        static Image.Plane[] NewPlanes () => Enumerable.Range (1, 3)
            .Select (i => new Image.Plane (ByteBuffer.Wrap (new byte [8 / i]), i, 4 / i)).ToArray ();

        [Fact]
        public void FromBitmapReadsTheBitmapsSize ()
        {
            foreach (var (width, height) in new [] { (640, 480), (3, 7) }) {
                var bitmap = Bitmap.CreateBitmap (width, height, Bitmap.Config.Argb8888);
                var image = InputImage.FromBitmap (bitmap, 90)!;
                // The Java side gives every Bitmap image format -1 and copies the width and height
                // from the Bitmap.
                Assert.Equal ((width, height, 90, -1), (image.Width, image.Height, image.RotationDegrees, image.Format));
                Assert.Same (bitmap, image.BitmapInternal);
                Assert.Null (image.ByteBuffer);
                Assert.Null (image.GetPlanes ());
            }
        }

        [Fact]
        public void ARotationOtherThanAQuarterTurnIsRefused ()
        {
            var bitmap = Bitmap.CreateBitmap (2, 2, Bitmap.Config.Argb8888);
            Assert.Throws<Java.Lang.IllegalArgumentException> (() => InputImage.FromBitmap (bitmap, 45));
        }

        [Fact]
        public void FromByteArrayCopiesTheBytesIntoTheImagesByteBuffer ()
        {
            // Twelve bytes, 4 by 2 times 3/2, with values i*21+1 from 1 to 232, so several are
            // above 127 and read back negative from the buffer.
            var bytes = Enumerable.Range (0, 4 * 2 * 3 / 2).Select (i => (byte) (i * 21 + 1)).ToArray ();
            var original = (byte[]) bytes.Clone ();
            var image = InputImage.FromByteArray (bytes, 4, 2, 180, Nv21)!;
            // The caller's array must come through the call unchanged.
            Assert.Equal (original, bytes);
            var buffer = image.ByteBuffer!;
            Assert.Equal (bytes.Length, buffer.Capacity ());
            // ByteBuffer.Get returns sbyte, so the expected bytes are cast the same way; 232
            // compares as -24.
            Assert.Equal (bytes.Select (b => (sbyte) b), Enumerable.Range (0, bytes.Length).Select (buffer.Get));
            Assert.Equal ((4, 2, 180, Nv21), (image.Width, image.Height, image.RotationDegrees, image.Format));
            Assert.Null (image.BitmapInternal);
        }

        [Fact]
        public void FromByteArrayOfNullGivesTheJavaSidesError ()
        {
            // The Java side's null check throws NullPointerException before any buffer is made.
            Assert.Throws<Java.Lang.NullPointerException> (() => InputImage.FromByteArray (null!, 4, 2, 0, Nv21));
        }

        [Fact]
        public void FromByteBufferKeepsTheBuffer ()
        {
            var buffer = ByteBuffer.Wrap (new byte [12]);
            var image = InputImage.FromByteBuffer (buffer, 4, 2, 270, Yv12)!;
            Assert.Same (buffer, image.ByteBuffer);
            Assert.Equal ((4, 2, 270, Yv12), (image.Width, image.Height, image.RotationDegrees, image.Format));
        }

        [Fact]
        public void FromFilePathDecodesTheFile ()
        {
            var folder = Directory.CreateTempSubdirectory ().FullName;
            try {
                foreach (var (width, height, uri) in new [] { (5, 3, "file://"), (2, 9, "") }) {
                    var path = System.IO.Path.Combine (folder, $"{width}x{height}.png");
                    using (var png = new Image<Rgba32> (width, height))
                        png.SaveAsPng (path);
                    var image = InputImage.FromFilePath (Android.App.Application.Context, Android.Net.Uri.Parse (uri + path))!;
                    // fromFilePath always calls fromBitmap with rotation 0, so the Bitmap format
                    // -1 is expected too.
                    Assert.Equal ((width, height, 0, -1), (image.Width, image.Height, image.RotationDegrees, image.Format));
                    Assert.Equal ((width, height), (image.BitmapInternal!.Width, image.BitmapInternal.Height));
                }
            } finally {
                Directory.Delete (folder, true);
            }
        }

        [Fact]
        public void FromFilePathRefusesAMissingOrUnreadableFile ()
        {
            var text = System.IO.Path.GetTempFileName ();
            try {
                // The first path does not exist; the second is the empty temp file, which fails to
                // decode as an image; fromFilePath rethrows both as Java.IO.IOException.
                foreach (var path in new [] { text + ".missing.png", text })
                    Assert.Throws<Java.IO.IOException> (() => InputImage.FromFilePath (Android.App.Application.Context, Android.Net.Uri.Parse (path)));
            } finally {
                File.Delete (text);
            }
        }

        [Fact]
        public void FromMediaImageReadsTheImage ()
        {
            var planes = NewPlanes ();
            var mediaImage = new Image (4, 2, Yuv420888, planes);
            var image = InputImage.FromMediaImage (mediaImage, 90)!;
            Assert.Same (mediaImage, image.MediaImage);
            Assert.Equal ((4, 2, 90, Yuv420888), (image.Width, image.Height, image.RotationDegrees, image.Format));
            // Compares the arrays element by element; getPlanes hands back the media Image's own
            // Plane objects.
            Assert.Equal (planes, image.GetPlanes ());
            Assert.Null (image.CoordinatesMatrix);
        }

        [Fact]
        public void FromMediaImageWithAMatrixKeepsTheMatrix ()
        {
            var matrix = new Matrix ();
            var image = InputImage.FromMediaImage (new Image (4, 2, Yuv420888, NewPlanes ()), 0, matrix)!;
            Assert.Same (matrix, image.CoordinatesMatrix);
        }

        [Fact]
        public void JavaCallsOnAManagedSubclassReachItsOverrides ()
        {
            var source = InputImage.FromBitmap (Bitmap.CreateBitmap (10, 6, Bitmap.Config.Argb8888), 0)!;
            var image = new WiderImage (source.Handle);
            var klass = JNIEnv.GetObjectClass (image.Handle);
            // getWidth is overridden, so the virtual call finds the native that SetPeer recorded
            // and runs Width, giving 10 + 1.
            Assert.Equal (11, JNIEnv.CallIntMethod (image.Handle, JNIEnv.GetMethodID (klass, "getWidth", "()I")));
            // getHeight has no override and so no native; the call falls through to the Java
            // method and returns the Bitmap's 6.
            Assert.Equal (6, JNIEnv.CallIntMethod (image.Handle, JNIEnv.GetMethodID (klass, "getHeight", "()I")));
            var planes = JNIEnv.CallObjectMethod (image.Handle, JNIEnv.GetMethodID (klass, "getPlanes", "()[Landroid/media/Image$Plane;"));
            // GetArray frees the returned reference and maps each Java Plane back to its peer; a
            // Plane is its own peer, so the same objects come back.
            Assert.Equal (image.Planes, JNIEnv.GetArray (planes, JniHandleOwnership.TransferLocalRef, typeof (Image.Plane)));
        }

        class WiderImage : InputImage
        {
            public readonly Image.Plane[] Planes = NewPlanes ();

            /// <summary>
            /// DoNotTransfer makes the peer take a reference of its own, so source.Handle stays
            /// live, and SetPeer records the natives for this object's overrides.
            /// </summary>
            public WiderImage (IntPtr handle) : base (handle, JniHandleOwnership.DoNotTransfer)
            {
            }

            public override int Width => base.Width + 1;

            public override Image.Plane[] GetPlanes () => Planes;
        }
    }
}
