// Stand-in of the Android host's type manager: maps a Java object's class to the managed peer type by the [Register] names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	internal static class TypeMap
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
		static JniPeerMembers classMembers;

		static void Scan ()
		{
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				if (!scanned.Add (asm) || asm.IsDynamic)
					continue;
				Type [] all;
				try { all = asm.GetTypes (); } catch (ReflectionTypeLoadException e) { all = e.Types.Where (t => t != null).ToArray (); }
				foreach (var t in all) {
					if (t.IsInterface || t.Name.EndsWith ("Invoker", StringComparison.Ordinal))
						continue;
					var reg = t.GetCustomAttribute<RegisterAttribute> (false);
					if (reg != null && !types.ContainsKey (reg.Name))
						types [reg.Name] = t;
				}
			}
		}

		public static Type Find (string jniName)
		{
			lock (types) {
				if (!types.TryGetValue (jniName, out var t)) {
					Scan ();
					types.TryGetValue (jniName, out t);
				}
				return t;
			}
		}

		/// <summary>"com/foo/Bar" of a java.lang.Class reference.</summary>
		public static unsafe string ClassName (IntPtr cls)
		{
			classMembers ??= new JniPeerMembers ("java/lang/Class", typeof (Java.Lang.Class));
			var id = JniEnvironment.GetMethodID (classMembers.JniPeerType.PeerReference.Handle, "getName", "()Ljava/lang/String;");
			return JNIEnv.GetString (JniEnvironment.CallObjectMethod (cls, id, null), JniHandleOwnership.TransferLocalRef).Replace ('.', '/');
		}

		static Type Invoker (Type t) => t.IsInterface || t.IsAbstract ? t.Assembly.GetType (t.FullName + "Invoker") : t;

		/// <summary>The most derived bound class of the object (walking up its Java superclasses) that is a target; else target's invoker.</summary>
		public static Type PeerType (IntPtr handle, Type target)
		{
			IntPtr cls = JniEnvironment.GetObjectClass (handle);
			while (cls != IntPtr.Zero) {
				var t = Find (ClassName (cls));
				if (t != null && !t.IsGenericTypeDefinition) {
					t = Invoker (t);
					if (t != null && target.IsAssignableFrom (t)) {
						JniEnvironment.DeleteLocalRef (cls);
						return t;
					}
				}
				var super = JniEnvironment.GetSuperclass (cls);
				JniEnvironment.DeleteLocalRef (cls);
				cls = super;
			}
			return Invoker (target) ?? throw new InvalidCastException ("No managed peer type for " + target.FullName);
		}

		public static object CreatePeer (IntPtr handle, JniHandleOwnership transfer, Type target)
		{
			if (handle == IntPtr.Zero)
				return null;
			var type = PeerType (handle, target);
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}
	}
}
