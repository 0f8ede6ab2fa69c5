/*
 * Lets .NET code create and read a Java image-input object through JNI. The static From* factories
 * fill a stack-allocated JNI argument array, call a Java static method found through the shared
 * _members table, and wrap the returned local reference as a managed InputImage. The instance
 * properties call the matching Java getter the same way. Each getter also has a static n_ callback
 * and a handler method that builds its delegate on first use, so that Java calls to the getter on
 * a managed subclass reach the C# override. Every lookup goes through the one _members field,
 * which is keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Diagnostics.CodeAnalysis;

#pragma warning disable CA1416
#pragma warning disable CS1591

namespace Xamarin.Google.MLKit.Vision.Common
{
    [global::Android.Runtime.Register("com/google/mlkit/vision/common/InputImage", DoNotGenerateAcw = true)]
    public partial class InputImage : global::Java.Lang.Object
    {
        /// <summary>
        /// The JNI member table for this class, shared by every property, callback and factory
        /// below. It looks up each Java method by a "name.signature" string, so the name and
        /// signature in that string must match the Java method exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/common/InputImage", typeof (InputImage));

        /// <summary>
        /// The Java class handle, read from the peer type in _members. The 'new' modifier hides the
        /// base-class member of the same name.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Hands the shared table to the base-class JNI machinery so that it uses this class's
        /// lookups rather than the base class's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        /// <summary>
        /// Gives the base class the Java class handle, taken from the same peer type as class_ref.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Gives the base class the managed type that _members was created for, which is
        /// InputImage.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Wraps an existing Java object handle. The transfer value says whether this wrapper takes
        /// over the reference or leaves it with the caller.
        /// </summary>
        protected InputImage(IntPtr handle, JniHandleOwnership transfer) : base
            (handle, transfer)
        {
        }

        /// <summary>
        /// Holds the callback delegate once it is built. It stays null until
        /// GetGetBitmapInternalHandler first runs, and later calls return the same instance.
        /// </summary>
        static Delegate? cb_getBitmapInternal;
#pragma warning disable 0169
        /// <summary>
        /// This method is named in the Register attribute on BitmapInternal. It wraps
        /// n_GetBitmapInternal in a delegate that Java calls to getBitmapInternal can be routed to.
        /// </summary>
        static Delegate GetGetBitmapInternalHandler ()
        {
            if (cb_getBitmapInternal == null)
                cb_getBitmapInternal = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBitmapInternal));
            return cb_getBitmapInternal;
        }

        /// <summary>
        /// The entry point from Java into managed code. It wraps native__this without taking
        /// ownership, because that reference belongs to the Java caller. It then reads the managed
        /// property, which may be an override, and returns a new local reference to the result for
        /// Java.
        /// </summary>
        static IntPtr n_GetBitmapInternal (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.BitmapInternal);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java getBitmapInternal through _members. TransferLocalRef lets the returned
        /// wrapper own the local reference, so the reference is released along with the wrapper.
        /// The result is nullable.
        /// </summary>
        public unsafe virtual global::Android.Graphics.Bitmap? BitmapInternal
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getBitmapInternal' and count(parameter)=0]"
            [Register ("getBitmapInternal", "()Landroid/graphics/Bitmap;", "GetGetBitmapInternalHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getBitmapInternal.()Landroid/graphics/Bitmap;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The cached delegate for the getByteBuffer callback, built on first request in the same
        /// way as cb_getBitmapInternal.
        /// </summary>
        static Delegate? cb_getByteBuffer;
#pragma warning disable 0169
        static Delegate GetGetByteBufferHandler ()
        {
            if (cb_getByteBuffer == null)
                cb_getByteBuffer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetByteBuffer));
            return cb_getByteBuffer;
        }

        /// <summary>
        /// Wraps the Java caller's object without taking ownership and returns a local reference to
        /// the managed ByteBuffer property value.
        /// </summary>
        static IntPtr n_GetByteBuffer (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.ByteBuffer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the Java getByteBuffer result and wraps it as a managed ByteBuffer that owns the
        /// returned local reference.
        /// </summary>
        public unsafe virtual global::Java.Nio.ByteBuffer? ByteBuffer
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getByteBuffer' and count(parameter)=0]"
            [Register ("getByteBuffer", "()Ljava/nio/ByteBuffer;", "GetGetByteBufferHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getByteBuffer.()Ljava/nio/ByteBuffer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The cached delegate for the getCoordinatesMatrix callback, built once on request.
        /// </summary>
        static Delegate? cb_getCoordinatesMatrix;
#pragma warning disable 0169
        static Delegate GetGetCoordinatesMatrixHandler ()
        {
            if (cb_getCoordinatesMatrix == null)
                cb_getCoordinatesMatrix = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCoordinatesMatrix));
            return cb_getCoordinatesMatrix;
        }

        /// <summary>
        /// Hands Java the managed CoordinatesMatrix value, which may come from an override, as a
        /// new local reference.
        /// </summary>
        static IntPtr n_GetCoordinatesMatrix (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.CoordinatesMatrix);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java getCoordinatesMatrix and wraps the result as an Android Matrix, taking
        /// ownership of the local reference.
        /// </summary>
        public unsafe virtual global::Android.Graphics.Matrix? CoordinatesMatrix
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getCoordinatesMatrix' and count(parameter)=0]"
            [Register ("getCoordinatesMatrix", "()Landroid/graphics/Matrix;", "GetGetCoordinatesMatrixHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getCoordinatesMatrix.()Landroid/graphics/Matrix;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The cached delegate for getFormat. It uses the int-returning delegate shape because the
        /// result is a primitive, not a handle.
        /// </summary>
        static Delegate? cb_getFormat;
#pragma warning disable 0169
        static Delegate GetGetFormatHandler ()
        {
            if (cb_getFormat == null)
                cb_getFormat = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetFormat));
            return cb_getFormat;
        }

        /// <summary>
        /// Returns the managed Format value straight to Java. An int needs no reference conversion.
        /// </summary>
        static int n_GetFormat (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Format;
        }
#pragma warning restore 0169

        /// <summary>
        /// The int comes back directly from the Java getFormat, with no handle to wrap or release.
        /// </summary>
        public unsafe virtual int Format
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getFormat' and count(parameter)=0]"
            [Register ("getFormat", "()I", "GetGetFormatHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getFormat.()I", this, null);
            }
        }

        /// <summary>
        /// The cached delegate for the getHeight callback, built the first time it is requested.
        /// </summary>
        static Delegate? cb_getHeight;
#pragma warning disable 0169
        static Delegate GetGetHeightHandler ()
        {
            if (cb_getHeight == null)
                cb_getHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetHeight));
            return cb_getHeight;
        }

        /// <summary>
        /// Returns the managed Height, which may be an override, to the Java caller as a plain int.
        /// </summary>
        static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Height;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the Java getHeight result as an int through the virtual-call path.
        /// </summary>
        public unsafe virtual int Height
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getHeight' and count(parameter)=0]"
            [Register ("getHeight", "()I", "GetGetHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
            }
        }

        /// <summary>
        /// The cached delegate for the getMediaImage callback.
        /// </summary>
        static Delegate? cb_getMediaImage;
#pragma warning disable 0169
        static Delegate GetGetMediaImageHandler ()
        {
            if (cb_getMediaImage == null)
                cb_getMediaImage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMediaImage));
            return cb_getMediaImage;
        }

        /// <summary>
        /// Converts the managed MediaImage value into a new local reference for the Java caller.
        /// </summary>
        static IntPtr n_GetMediaImage (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.MediaImage);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java getMediaImage and wraps the result as an Android media Image, taking
        /// ownership of the local reference. The result is nullable.
        /// </summary>
        public unsafe virtual global::Android.Media.Image? MediaImage
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getMediaImage' and count(parameter)=0]"
            [Register ("getMediaImage", "()Landroid/media/Image;", "GetGetMediaImageHandler")]
            get {
                return global::Java.Lang.Object.GetObject<global::Android.Media.Image>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getMediaImage.()Landroid/media/Image;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The cached delegate for the getRotationDegrees callback, using the int-returning shape.
        /// </summary>
        static Delegate? cb_getRotationDegrees;
#pragma warning disable 0169
        static Delegate GetGetRotationDegreesHandler ()
        {
            if (cb_getRotationDegrees == null)
                cb_getRotationDegrees = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetRotationDegrees));
            return cb_getRotationDegrees;
        }

        /// <summary>
        /// Passes the managed RotationDegrees value back to Java unchanged.
        /// </summary>
        static int n_GetRotationDegrees (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.RotationDegrees;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the Java getRotationDegrees result as an int. It has no handle ownership to
        /// manage.
        /// </summary>
        public unsafe virtual int RotationDegrees
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getRotationDegrees' and count(parameter)=0]"
            [Register ("getRotationDegrees", "()I", "GetGetRotationDegreesHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getRotationDegrees.()I", this, null);
            }
        }

        /// <summary>
        /// The cached delegate for the getWidth callback, built once on request.
        /// </summary>
        static Delegate? cb_getWidth;
#pragma warning disable 0169
        static Delegate GetGetWidthHandler ()
        {
            if (cb_getWidth == null)
                cb_getWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWidth));
            return cb_getWidth;
        }

        /// <summary>
        /// Returns the managed Width to the Java caller as a plain int.
        /// </summary>
        static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Width;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the Java getWidth result directly as an int.
        /// </summary>
        public unsafe virtual int Width
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getWidth' and count(parameter)=0]"
            [Register ("getWidth", "()I", "GetGetWidthHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='fromBitmap' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int']]"
        [Register ("fromBitmap", "(Landroid/graphics/Bitmap;I)Lcom/google/mlkit/vision/common/InputImage;", "")]
        public static unsafe global::Xamarin.Google.MLKit.Vision.Common.InputImage? FromBitmap (global::Android.Graphics.Bitmap? bitmap, int rotationDegrees)
        {
            try {
                 // Two stack slots, one per Java parameter, in the order of the signature
                 // "(Landroid/graphics/Bitmap;I)". The memory is freed when the method returns, so
                 // no cleanup is needed for it.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (bitmap);
                __args [1] = new JniArgumentValue (rotationDegrees);
                // Calls the Java static fromBitmap. The key string carries both the name and the
                // signature, which tells apart overloads such as the two fromMediaImage methods.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBitmap.(Landroid/graphics/Bitmap;I)Lcom/google/mlkit/vision/common/InputImage;", __args);
                // Wraps the returned object and takes ownership of its local reference. A null
                // Java result gives a null InputImage.
                return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the bitmap wrapper reachable until the Java call has returned, so that its
                // Java reference cannot be released by collection partway through the call.
                GC.KeepAlive (bitmap);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='fromByteArray' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register ("fromByteArray", "([BIIII)Lcom/google/mlkit/vision/common/InputImage;", "")]
        public static unsafe global::Xamarin.Google.MLKit.Vision.Common.InputImage? FromByteArray (byte[] bytes, int width, int height, int rotationDegrees, int format)
        {
            // Copies the managed bytes into a new Java byte array. The local reference this
            // returns is owned here and is freed in the finally block.
            IntPtr native_bytes = JNIEnv.NewArray (bytes);
            try {
                 // Five slots in the order of "[BIIII": the Java array handle, then width, height,
                 // rotationDegrees and format.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (native_bytes);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue (rotationDegrees);
                __args [4] = new JniArgumentValue (format);
                // Calls the Java fromByteArray with the copied array rather than the managed array
                // itself.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromByteArray.([BIIII)Lcom/google/mlkit/vision/common/InputImage;", __args);
                return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // After the call, copies the Java array back into bytes so that any change made on
                // the Java side shows up in the caller's array, then deletes the local reference.
                // When bytes is null, both steps are skipped.
                if (bytes != null) {
                    JNIEnv.CopyArray (native_bytes, bytes);
                    JNIEnv.DeleteLocalRef (native_bytes);
                }
                // Keeps the managed array reachable until the copy-back has finished.
                GC.KeepAlive (bytes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='fromByteBuffer' and count(parameter)=5 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
        [Register ("fromByteBuffer", "(Ljava/nio/ByteBuffer;IIII)Lcom/google/mlkit/vision/common/InputImage;", "")]
        public static unsafe global::Xamarin.Google.MLKit.Vision.Common.InputImage? FromByteBuffer (global::Java.Nio.ByteBuffer? byteBuffer, int width, int height, int rotationDegrees, int format)
        {
            // The Java ByteBuffer is passed as it is, by reference, with no copy in or copy back,
            // unlike FromByteArray.
            try {
                 // Five slots that match "(Ljava/nio/ByteBuffer;IIII)": the buffer, width, height,
                 // rotationDegrees, then format.
                 JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (byteBuffer);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue (rotationDegrees);
                __args [4] = new JniArgumentValue (format);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromByteBuffer.(Ljava/nio/ByteBuffer;IIII)Lcom/google/mlkit/vision/common/InputImage;", __args);
                return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the buffer wrapper alive until the Java call returns.
                GC.KeepAlive (byteBuffer);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='fromFilePath' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri']]"
        [Register ("fromFilePath", "(Landroid/content/Context;Landroid/net/Uri;)Lcom/google/mlkit/vision/common/InputImage;", "")]
        public static unsafe global::Xamarin.Google.MLKit.Vision.Common.InputImage? FromFilePath (global::Android.Content.Context? context, global::Android.Net.Uri? uri)
        {
            // Two slots, the context and then the Uri, matching the Java parameter order.
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context);
                __args [1] = new JniArgumentValue (uri);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromFilePath.(Landroid/content/Context;Landroid/net/Uri;)Lcom/google/mlkit/vision/common/InputImage;", __args);
                return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both wrappers are kept reachable until fromFilePath returns, because the Java
                // side is using both references during the call.
                GC.KeepAlive (context);
                GC.KeepAlive (uri);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='fromMediaImage' and count(parameter)=2 and parameter[1][@type='android.media.Image'] and parameter[2][@type='int']]"
        [Register ("fromMediaImage", "(Landroid/media/Image;I)Lcom/google/mlkit/vision/common/InputImage;", "")]
        public static unsafe global::Xamarin.Google.MLKit.Vision.Common.InputImage? FromMediaImage (global::Android.Media.Image? mediaImage, int rotation)
        {
            // The media image and then the rotation int, matching "(Landroid/media/Image;I)".
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (mediaImage);
                __args [1] = new JniArgumentValue (rotation);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromMediaImage.(Landroid/media/Image;I)Lcom/google/mlkit/vision/common/InputImage;", __args);
                return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the media image wrapper alive for the length of the Java call. The
                // rotation int needs no such step.
                GC.KeepAlive (mediaImage);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='fromMediaImage' and count(parameter)=3 and parameter[1][@type='android.media.Image'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Matrix']]"
        [Register ("fromMediaImage", "(Landroid/media/Image;ILandroid/graphics/Matrix;)Lcom/google/mlkit/vision/common/InputImage;", "")]
        public static unsafe global::Xamarin.Google.MLKit.Vision.Common.InputImage? FromMediaImage (global::Android.Media.Image? mediaImage, int rotation, global::Android.Graphics.Matrix? matrix)
        {
            // This overload adds the Matrix as a third argument. The separate signature string
            // selects the three-parameter Java overload.
            try {
                 JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (mediaImage);
                __args [1] = new JniArgumentValue (rotation);
                __args [2] = new JniArgumentValue (matrix);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromMediaImage.(Landroid/media/Image;ILandroid/graphics/Matrix;)Lcom/google/mlkit/vision/common/InputImage;", __args);
                return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The image and the matrix are both held alive until the call ends. The int
                // rotation needs no keep-alive.
                GC.KeepAlive (mediaImage);
                GC.KeepAlive (matrix);
            }
        }

        /// <summary>
        /// The cached delegate for the getPlanes callback, built on first request.
        /// </summary>
        static Delegate? cb_getPlanes;
#pragma warning disable 0169
        static Delegate GetGetPlanesHandler ()
        {
            if (cb_getPlanes == null)
                cb_getPlanes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPlanes));
            return cb_getPlanes;
        }

        /// <summary>
        /// Unlike the other object callbacks, this one returns an array. JNIEnv.NewArray builds a
        /// new Java array from the managed Plane array returned by GetPlanes, which may be an
        /// override.
        /// </summary>
        static IntPtr n_GetPlanes (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<InputImage>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.GetPlanes());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.common']/class[@name='InputImage']/method[@name='getPlanes' and count(parameter)=0]"
        [Register ("getPlanes", "()[Landroid/media/Image$Plane;", "GetGetPlanesHandler")]
        public virtual unsafe global::Android.Media.Image.Plane[] GetPlanes ()
        {
            // The lookup key: the name "getPlanes" plus a signature whose return type is an array
            // of Image$Plane.
            const string __id = "getPlanes.()[Landroid/media/Image$Plane;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // JNIEnv.GetArray converts the returned Java array into a managed Plane array and
            // takes ownership of the local reference.
            return (global::Android.Media.Image.Plane[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Media.Image.Plane));
        }

    }
}
