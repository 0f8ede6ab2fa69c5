/*
 * Stand-in: Java.Lang.Object, the managed peer of a Java object on the stand-in Java VM, and the
 * Java-side errors, which reach the caller as exceptions.
 */
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>The managed peer of a Java object.</summary>
    public class Object : IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

        /// <summary>A stand-in Android object, which is its own Java object.</summary>
        protected Object ()
        {
            Handle = JavaVM.NewRef (this);
        }

        /// <summary>
        /// Becomes the peer of the Java object that handle names. With TransferLocalRef it owns that
        /// reference; otherwise it takes a reference of its own.
        /// </summary>
        protected Object (IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = transfer == JniHandleOwnership.TransferLocalRef ? handle : JavaVM.NewRef (JavaVM.Get (handle));
            JavaVM.SetPeer (this);
        }

        public IntPtr Handle { get; }

        public JniObjectReference PeerReference => new JniObjectReference (Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaPeerable
            => GetObject<T> (handle, transfer);

        /// <summary>
        /// The peer of the Java object that handle names, made through T's handle constructor when
        /// it has none; null for a zero handle.
        /// </summary>
        public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaPeerable
        {
            var value = JavaVM.Get (handle);
            if (value == null)
                return null;
            var peer = JavaVM.PeerOf (value);
            if (peer == null)
                return (T) Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null)!;
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef (handle);
            return (T) (IJavaPeerable) peer;
        }
    }

    /// <summary>A Java-side error.</summary>
    public class Throwable : global::System.Exception
    {
        public Throwable (string message) : base (message)
        {
        }
    }

    public class IllegalArgumentException : Throwable
    {
        public IllegalArgumentException (string message) : base (message)
        {
        }
    }

    public class NullPointerException : Throwable
    {
        public NullPointerException (string message) : base (message)
        {
        }
    }
}

namespace Java.IO
{
    public class IOException : global::Java.Lang.Throwable
    {
        public IOException (string message) : base (message)
        {
        }
    }
}
