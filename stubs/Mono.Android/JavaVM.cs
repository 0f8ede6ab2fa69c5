/*
 * Stand-in: the Java VM of the stand-in host. A Java object is any .NET object of the stand-in;
 * each JNI reference is a handle into one table. It also keeps each Java object's managed peer,
 * the Java classes by JNI name, the method IDs handed out, and the natives registered for an object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    internal static class JavaVM
    {
        static readonly object gate = new object ();
        static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object> ();
        static readonly Dictionary<object, global::Java.Lang.Object> peers = new Dictionary<object, global::Java.Lang.Object> (ReferenceEqualityComparer.Instance);
        static readonly Dictionary<object, Dictionary<string, Delegate>> natives = new Dictionary<object, Dictionary<string, Delegate>> (ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> {
            ["java/lang/Object"] = typeof (object),
            ["com/google/mlkit/vision/common/InputImage"] = typeof (global::Com.Google.Mlkit.Vision.Common.InputImage),
        };
        static readonly List<string> methodIds = new List<string> ();
        static long lastHandle;

        /// <summary>A new reference to the Java object, or zero for null.</summary>
        public static IntPtr NewRef (object? value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate) {
                var handle = new IntPtr (++lastHandle);
                handles [handle] = value;
                return handle;
            }
        }

        /// <summary>The Java object that a reference names, or null for zero.</summary>
        public static object? Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate) {
                if (handles.TryGetValue (handle, out var value))
                    return value;
            }
            throw new ArgumentException ($"0x{handle:x} is not a live JNI reference.", nameof (handle));
        }

        /// <summary>Frees the reference; the object stays.</summary>
        public static void DeleteRef (IntPtr handle)
        {
            lock (gate)
                handles.Remove (handle);
        }

        /// <summary>A reference to the Java class of that JNI name.</summary>
        public static IntPtr FindClass (string name) => NewRef (classes [name]);

        /// <summary>The managed peer of a Java object; a stand-in Android object is its own.</summary>
        public static global::Java.Lang.Object? PeerOf (object value)
        {
            if (value is global::Java.Lang.Object self)
                return self;
            lock (gate)
                return peers.TryGetValue (value, out var peer) ? peer : null;
        }

        /// <summary>
        /// Makes peer its Java object's peer. For a subclass of its peer type, calls the connector
        /// of each Register member that it overrides and records the delegate as that object's native.
        /// </summary>
        public static void SetPeer (global::Java.Lang.Object peer)
        {
            var value = Get (peer.Handle)!;
            var type = peer.GetType ();
            var registered = new Dictionary<string, Delegate> ();
            if (type.IsSubclassOf (peer.JniPeerMembers.ManagedPeerType)) {
                foreach (var method in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                    var declared = method.GetBaseDefinition ();
                    var register = declared.GetCustomAttribute<RegisterAttribute> ();
                    if (method.DeclaringType == declared.DeclaringType || string.IsNullOrEmpty (register?.Connector))
                        continue;
                    var connector = declared.DeclaringType!.GetMethod (register.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
                    registered [register.Name + "." + register.Signature] = (Delegate) connector.Invoke (null, null)!;
                }
            }
            lock (gate) {
                peers [value] = peer;
                natives [value] = registered;
            }
        }

        /// <summary>A method ID for "name.signature".</summary>
        public static IntPtr GetMethodId (string name, string signature)
        {
            lock (gate) {
                methodIds.Add (name + "." + signature);
                return new IntPtr (methodIds.Count);
            }
        }

        /// <summary>The "name.signature" that a method ID stands for.</summary>
        public static string GetMethodKey (IntPtr methodId)
        {
            lock (gate)
                return methodIds [(int) methodId - 1];
        }

        /// <summary>
        /// Calls the Java method that id ("name.(params)ret") names: on self, or the static one of
        /// klass when self is null. A virtual call of a method with a native for self goes to the
        /// native. An int result is boxed; an object result is the Java object.
        /// </summary>
        public static unsafe object? Call (Type klass, object? self, string id, JniArgumentValue* args, bool isVirtual)
        {
            Delegate? native = null;
            if (isVirtual && self != null) {
                klass = self.GetType ();
                lock (gate) {
                    if (natives.TryGetValue (self, out var registered))
                        registered.TryGetValue (id, out native);
                }
            }
            if (native != null)
                return CallNative (native, self!);
            int dot = id.IndexOf ('.');
            string name = id.Substring (0, dot), signature = id.Substring (dot + 1);
            var kinds = GetParameterKinds (signature);
            var values = new object? [kinds.Count];
            for (int i = 0; i < values.Length; i++)
                values [i] = kinds [i] == 'I' ? args [i].Int32 : Get (args [i].Handle);
            var flags = BindingFlags.Public | (self == null ? BindingFlags.Static : BindingFlags.Instance);
            var method = Array.Find (klass.GetMethods (flags), m => m.Name == name && m.GetParameters ().Length == values.Length)
                ?? throw new MissingMethodException (klass.Name, id);
            return method.Invoke (self, BindingFlags.DoNotWrapExceptions, null, values, null);
        }

        /// <summary>Calls a native with (jnienv, a reference to self); a returned reference is read back and freed.</summary>
        static object? CallNative (Delegate native, object self)
        {
            var handle = NewRef (self);
            try {
                var result = native.Method.Invoke (native.Target, BindingFlags.DoNotWrapExceptions, null, new object [] { IntPtr.Zero, handle }, null);
                if (result is not IntPtr returned)
                    return result;
                var value = Get (returned);
                DeleteRef (returned);
                return value;
            } finally {
                DeleteRef (handle);
            }
        }

        /// <summary>The first character of each parameter type in a JNI signature: 'I', 'L' or '['.</summary>
        static List<char> GetParameterKinds (string signature)
        {
            var kinds = new List<char> ();
            for (int i = 1; signature [i] != ')'; i++) {
                kinds.Add (signature [i]);
                while (signature [i] == '[')
                    i++;
                if (signature [i] == 'L')
                    i = signature.IndexOf (';', i);
            }
            return kinds;
        }
    }
}
