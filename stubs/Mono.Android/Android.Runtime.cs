/*
 * Stand-in: the Android.Runtime types that the binding calls, working on the stand-in Java VM.
 */
using System;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>Names the Java class or method that a managed member binds, and the connector that builds its native.</summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) : this (name, "", "")
        {
        }

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>Whether a new peer takes over the reference that it is given.</summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    /// <summary>The JniPeerMembers of a bound Java class.</summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>Builds the delegate that a Java call of a native reaches.</summary>
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate (Delegate dlg) => dlg;
    }

    /// <summary>JNI functions on the stand-in Java VM.</summary>
    public static class JNIEnv
    {
        /// <summary>A new Java byte array holding a copy of array; zero for null.</summary>
        public static IntPtr NewArray (byte[]? array) => JavaVM.NewRef (array?.Clone ());

        /// <summary>A new Java object array of the peers' Java objects; zero for null.</summary>
        public static IntPtr NewArray<T> (T[]? array) where T : IJavaPeerable
            => JavaVM.NewRef (array == null ? null : Array.ConvertAll (array, item => JavaVM.Get (item.PeerReference.Handle)));

        /// <summary>Copies the Java byte array into dest.</summary>
        public static void CopyArray (IntPtr src, byte[] dest)
        {
            var source = (byte[]) JavaVM.Get (src)!;
            Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
        }

        /// <summary>The Java object array as a managed array of elementType peers; null for zero.</summary>
        public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var source = (object?[]?) JavaVM.Get (array_ptr);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef (array_ptr);
            if (source == null)
                return null;
            var result = Array.CreateInstance (element_type, source.Length);
            for (int i = 0; i < source.Length; i++)
                result.SetValue (source [i] == null ? null : JavaVM.PeerOf (source [i]!), i);
            return result;
        }

        public static void DeleteLocalRef (IntPtr jobject) => JavaVM.DeleteRef (jobject);

        /// <summary>A new local reference to the value's Java object; zero for null.</summary>
        public static IntPtr ToLocalJniHandle (IJavaPeerable? value)
            => value == null ? IntPtr.Zero : JavaVM.NewRef (JavaVM.Get (value.PeerReference.Handle));

        /// <summary>A reference to the Java class of the object.</summary>
        public static IntPtr GetObjectClass (IntPtr jobject) => JavaVM.NewRef (JavaVM.Get (jobject)!.GetType ());

        public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaVM.GetMethodId (name, signature);

        /// <summary>A virtual call of an int method from the Java side.</summary>
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod)
            => (int) CallVirtual (jobject, jmethod)!;

        /// <summary>A virtual call of an object method from the Java side; the result is a new local reference.</summary>
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod)
            => JavaVM.NewRef (CallVirtual (jobject, jmethod));

        static unsafe object? CallVirtual (IntPtr jobject, IntPtr jmethod)
        {
            var self = JavaVM.Get (jobject)!;
            return JavaVM.Call (self.GetType (), self, JavaVM.GetMethodKey (jmethod), null, true);
        }
    }
}
