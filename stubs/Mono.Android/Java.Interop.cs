/*
 * Stand-in: the Java.Interop types that the binding calls, working on the stand-in Java VM.
 */
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>A Java object that has a JNI reference.</summary>
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    /// <summary>A JNI reference: a handle into the stand-in VM's table.</summary>
    public readonly struct JniObjectReference
    {
        public JniObjectReference (IntPtr handle) => Handle = handle;

        public IntPtr Handle { get; }
    }

    /// <summary>One JNI argument: an int or a reference, read by the method signature.</summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset (0)] readonly int int32;
        [FieldOffset (0)] readonly IntPtr handle;

        public JniArgumentValue (int value) => int32 = value;

        public JniArgumentValue (IntPtr value) => handle = value;

        public JniArgumentValue (IJavaPeerable? value) : this (value?.PeerReference.Handle ?? IntPtr.Zero)
        {
        }

        internal int Int32 => int32;

        internal IntPtr Handle => handle;
    }

    /// <summary>A Java class, reached by its JNI name.</summary>
    public sealed class JniType
    {
        internal JniType (string name)
        {
            PeerReference = new JniObjectReference (JavaVM.FindClass (name));
            Class = (Type) JavaVM.Get (PeerReference.Handle)!;
        }

        public JniObjectReference PeerReference { get; }

        internal Type Class { get; }
    }

    /// <summary>The Java class of a managed peer type and the calls of its methods by "name.signature".</summary>
    public abstract class JniPeerMembers
    {
        protected JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType (jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (JniPeerType.Class);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        /// <summary>Instance calls: virtual when self is of ManagedPeerType itself, else non-virtual.</summary>
        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

            public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => new JniObjectReference (JavaVM.NewRef (Invoke (encodedMember, self, parameters)));

            public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => (int) Invoke (encodedMember, self, parameters)!;

            unsafe object? Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => JavaVM.Call (members.JniPeerType.Class, JavaVM.Get (self.PeerReference.Handle), encodedMember, parameters, self.GetType () == members.ManagedPeerType);
        }

        /// <summary>Static calls on the Java class.</summary>
        public sealed class JniStaticMethods
        {
            readonly Type klass;

            internal JniStaticMethods (Type klass) => this.klass = klass;

            public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
                => new JniObjectReference (JavaVM.NewRef (JavaVM.Call (klass, null, encodedMember, parameters, false)));
        }
    }
}
