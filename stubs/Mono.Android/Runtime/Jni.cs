// Stand-in of the Android host's Java runtime core: starts Debian's OpenJDK 17 inside this process (libjvm.so, JNI_CreateJavaVM)
// with the isoparser jar on the class path, attaches each calling thread, and makes the raw JNI calls the binding needs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Java.Interop
{
	internal static unsafe class JniEnvironment
	{
		const int JNI_VERSION_1_8 = 0x00010008;
		static IntPtr vm;
		static readonly object gate = new object ();
		static int detachKey;
		[ThreadStatic] static IntPtr env;

		/// <summary>The JNIEnv* of the calling thread; the JVM is started on first use and the thread attached.</summary>
		public static IntPtr Env {
			get {
				if (env == IntPtr.Zero)
					env = Attach ();
				return env;
			}
		}

		static IntPtr Fn (int index) => ((IntPtr*) *(IntPtr*) Env) [index];

		static IntPtr Attach ()
		{
			EnsureVm ();
			IntPtr e;
			var ivm = *(IntPtr**) vm;
			if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) ivm [6]) (vm, &e, JNI_VERSION_1_8) == 0)
				return e;
			if (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) ivm [7]) (vm, &e, IntPtr.Zero) != 0)
				throw new InvalidOperationException ("AttachCurrentThread failed");
			// The key's destructor is JavaVM->DetachCurrentThread, called with vm when this native thread ends.
			pthread_setspecific (detachKey, vm);
			return e;
		}

		/// <summary>
		/// On Android the Java runtime is already running before managed code starts; this stub
		/// instead takes a JVM already created in the process or creates one from the libjvm.so
		/// that LoadJvm picks, once, under the lock.
		/// </summary>
		static void EnsureVm ()
		{
			lock (gate) {
				if (vm != IntPtr.Zero)
					return;
				IntPtr lib = LoadJvm ();
				IntPtr found, create = NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");
				int count;
				if (((delegate* unmanaged<IntPtr*, int, int*, int>) NativeLibrary.GetExport (lib, "JNI_GetCreatedJavaVMs")) (&found, 1, &count) == 0 && count > 0) {
					vm = found;
				} else {
					// Created on a thread of its own that stays attached, so the VM is never made on the process's primordial thread.
					Exception error = null;
					var ready = new ManualResetEventSlim ();
					var t = new Thread (() => {
						try { vm = Create (create); } catch (Exception e) { error = e; }
						ready.Set ();
						if (error == null)
							Thread.Sleep (Timeout.Infinite);
					}, 4 << 20) { IsBackground = true, Name = "JVM" };
					t.Start ();
					ready.Wait ();
					if (error != null)
						throw error;
				}
				int key;
				pthread_key_create (&key, (*(IntPtr**) vm) [5]);
				detachKey = key;
			}
		}

		static IntPtr Create (IntPtr create)
		{
			var opts = new List<string> { "-Djava.class.path=" + string.Join (":", ClassPath ()), "-Xrs", "-Djava.awt.headless=true" };
			var ptrs = opts.Select (o => Marshal.StringToCoTaskMemUTF8 (o)).ToArray ();
			var options = stackalloc IntPtr [ptrs.Length * 2];
			for (int i = 0; i < ptrs.Length; i++) {
				options [i * 2] = ptrs [i];
				options [i * 2 + 1] = IntPtr.Zero;
			}
			var args = stackalloc byte [24];
			*(int*) args = JNI_VERSION_1_8;
			*(int*) (args + 4) = ptrs.Length;
			*(IntPtr*) (args + 8) = (IntPtr) options;
			args [16] = 1; // ignoreUnrecognized
			IntPtr pvm, penv;
			int rc = ((delegate* unmanaged<IntPtr*, IntPtr*, void*, int>) create) (&pvm, &penv, args);
			foreach (var p in ptrs)
				Marshal.FreeCoTaskMem (p);
			if (rc != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed: " + rc);
			return pvm;
		}

		/// <summary>libjvm.so of the JDK in JAVA_HOME, else of Debian's OpenJDK 17 built for this process's architecture.</summary>
		static IntPtr LoadJvm ()
		{
			string arch = RuntimeInformation.ProcessArchitecture switch {
				Architecture.X64 => "amd64", Architecture.Arm64 => "arm64", Architecture.X86 => "i386", Architecture.Arm => "armhf",
				var a => a.ToString ().ToLowerInvariant () };
			var candidates = new List<string> ();
			var home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (!string.IsNullOrEmpty (home))
				candidates.Add (Path.Combine (home, "lib", "server", "libjvm.so"));
			candidates.Add ($"/usr/lib/jvm/java-17-openjdk-{arch}/lib/server/libjvm.so");
			if (Directory.Exists ("/usr/lib/jvm"))
				candidates.AddRange (Directory.GetDirectories ("/usr/lib/jvm").OrderBy (d => d).Select (d => Path.Combine (d, "lib", "server", "libjvm.so")));
			foreach (var c in candidates)
				if (File.Exists (c) && NativeLibrary.TryLoad (c, out var h))
					return h;
			throw new DllNotFoundException ("libjvm.so not found; install openjdk-17-jre-headless");
		}

		/// <summary>The isoparser jar of Debian's libisoparser-java (its aspectj runtime is shaded inside), plus CLASSPATH.</summary>
		static IEnumerable<string> ClassPath ()
		{
			var cp = Environment.GetEnvironmentVariable ("CLASSPATH");
			if (!string.IsNullOrEmpty (cp))
				yield return cp;
			if (Directory.Exists ("/usr/share/java"))
				foreach (var jar in Directory.GetFiles ("/usr/share/java", "isoparser*.jar").OrderBy (j => j.Length).Take (1))
					yield return jar;
		}

		[DllImport ("libc.so.6")] static extern int pthread_key_create (int* key, IntPtr destructor);
		[DllImport ("libc.so.6")] static extern int pthread_setspecific (int key, IntPtr value);

		/// <summary>A pending Java exception becomes a managed Java.Lang.Throwable (or the bound subclass of its Java class).</summary>
		public static void Check ()
		{
			var e = Env;
			var tbl = *(IntPtr**) e;
			IntPtr ex = ((delegate* unmanaged<IntPtr, IntPtr>) tbl [15]) (e);
			if (ex == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) tbl [17]) (e);
			throw Java.Lang.Throwable.FromJavaException (ex);
		}

		public static IntPtr DefineClass (string name, IntPtr loader, byte [] classFile)
		{
			var n = Marshal.StringToCoTaskMemUTF8 (name);
			try {
				fixed (byte* b = classFile) {
					var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte*, int, IntPtr>) Fn (5)) (Env, n, loader, b, classFile.Length);
					Check ();
					return r;
				}
			} finally {
				Marshal.FreeCoTaskMem (n);
			}
		}

		public static void RegisterNatives (IntPtr cls, (string name, string signature, IntPtr function) [] methods)
		{
			var table = stackalloc IntPtr [methods.Length * 3];
			for (int i = 0; i < methods.Length; i++) {
				table [i * 3] = Marshal.StringToCoTaskMemUTF8 (methods [i].name);
				table [i * 3 + 1] = Marshal.StringToCoTaskMemUTF8 (methods [i].signature);
				table [i * 3 + 2] = methods [i].function;
			}
			int rc = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn (215)) (Env, cls, table, methods.Length);
			for (int i = 0; i < methods.Length; i++) {
				Marshal.FreeCoTaskMem (table [i * 3]);
				Marshal.FreeCoTaskMem (table [i * 3 + 1]);
			}
			Check ();
			if (rc != 0)
				throw new InvalidOperationException ("RegisterNatives failed: " + rc);
		}

		/// <summary>Raises a Java exception in the Java code that called into managed code (env is the caller's JNIEnv*).</summary>
		public static void ThrowNew (IntPtr env, string className, string message)
		{
			var tbl = *(IntPtr**) env;
			var n = Marshal.StringToCoTaskMemUTF8 (className);
			var m = Marshal.StringToCoTaskMemUTF8 (message);
			var cls = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) tbl [6]) (env, n);
			if (cls != IntPtr.Zero)
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) tbl [14]) (env, cls, m);
			Marshal.FreeCoTaskMem (n);
			Marshal.FreeCoTaskMem (m);
		}

		public static IntPtr FindClass (string name) { var p = Marshal.StringToCoTaskMemUTF8 (name); try { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (6)) (Env, p); Check (); return r; } finally { Marshal.FreeCoTaskMem (p); } }
		public static IntPtr GetSuperclass (IntPtr c) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (10)) (Env, c);
		public static IntPtr NewGlobalRef (IntPtr o) => o == IntPtr.Zero ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (21)) (Env, o);
		public static void DeleteGlobalRef (IntPtr o) { if (o != IntPtr.Zero) ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (22)) (Env, o); }
		public static void DeleteLocalRef (IntPtr o) { if (o != IntPtr.Zero) ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, o); }
		public static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (24)) (Env, a, b) != 0;
		public static IntPtr NewLocalRef (IntPtr o) => o == IntPtr.Zero ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (25)) (Env, o);
		public static IntPtr NewObject (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (30)) (Env, c, m, a); Check (); return r; }
		public static IntPtr GetObjectClass (IntPtr o) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (31)) (Env, o);
		public static bool IsInstanceOf (IntPtr o, IntPtr c) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (32)) (Env, o, c) != 0;
		public static IntPtr GetMethodID (IntPtr c, string name, string sig) => Id (33, c, name, sig);
		public static IntPtr GetFieldID (IntPtr c, string name, string sig) => Id (94, c, name, sig);
		public static IntPtr GetStaticMethodID (IntPtr c, string name, string sig) => Id (113, c, name, sig);
		public static IntPtr GetStaticFieldID (IntPtr c, string name, string sig) => Id (144, c, name, sig);
		static IntPtr Id (int fn, IntPtr c, string name, string sig)
		{
			var n = Marshal.StringToCoTaskMemUTF8 (name);
			var s = Marshal.StringToCoTaskMemUTF8 (sig);
			try {
				var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Fn (fn)) (Env, c, n, s);
				Check ();
				return r;
			} finally {
				Marshal.FreeCoTaskMem (n);
				Marshal.FreeCoTaskMem (s);
			}
		}
		public static IntPtr NewString (string s) { fixed (char* p = s) { var r = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (163)) (Env, p, s.Length); Check (); return r; } }
		public static string GetString (IntPtr s)
		{
			int len = ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (164)) (Env, s);
			var buf = new char [len];
			fixed (char* p = buf)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) Fn (220)) (Env, s, 0, len, p);
			return new string (buf);
		}
		public static int GetArrayLength (IntPtr a) => ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (171)) (Env, a);
		public static IntPtr NewObjectArray (int n, IntPtr c) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Fn (172)) (Env, n, c, IntPtr.Zero); Check (); return r; }
		public static IntPtr GetObjectArrayElement (IntPtr a, int i) { var r = ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (173)) (Env, a, i); Check (); return r; }
		public static void SetObjectArrayElement (IntPtr a, int i, IntPtr v) { ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Fn (174)) (Env, a, i, v); Check (); }

		public static IntPtr CallObjectMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (36)) (Env, o, m, a); Check (); return r; }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (66)) (Env, o, c, m, a); Check (); return r; }
		public static IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (116)) (Env, c, m, a); Check (); return r; }
		public static IntPtr GetObjectField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (95)) (Env, o, f); Check (); return r; }
		public static void SetObjectField (IntPtr o, IntPtr f, IntPtr v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) Fn (104)) (Env, o, f, v); Check (); }
		public static IntPtr GetStaticObjectField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (145)) (Env, c, f); Check (); return r; }
		public static void SetStaticObjectField (IntPtr c, IntPtr f, IntPtr v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) Fn (154)) (Env, c, f, v); Check (); }
		public static byte CallBooleanMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn (39)) (Env, o, m, a); Check (); return r; }
		public static byte CallNonvirtualBooleanMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn (69)) (Env, o, c, m, a); Check (); return r; }
		public static byte CallStaticBooleanMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, byte>) Fn (119)) (Env, c, m, a); Check (); return r; }
		public static byte GetBooleanField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (96)) (Env, o, f); Check (); return r; }
		public static void SetBooleanField (IntPtr o, IntPtr f, byte v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte, void>) Fn (105)) (Env, o, f, v); Check (); }
		public static byte GetStaticBooleanField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (146)) (Env, c, f); Check (); return r; }
		public static void SetStaticBooleanField (IntPtr c, IntPtr f, byte v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte, void>) Fn (155)) (Env, c, f, v); Check (); }
		public static IntPtr NewBooleanArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (175)) (Env, n); Check (); return r; }
		public static void GetBooleanArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (199)) (Env, a, s, n, buf); Check (); }
		public static void SetBooleanArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (207)) (Env, a, s, n, buf); Check (); }
		public static sbyte CallByteMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, sbyte>) Fn (42)) (Env, o, m, a); Check (); return r; }
		public static sbyte CallNonvirtualByteMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, sbyte>) Fn (72)) (Env, o, c, m, a); Check (); return r; }
		public static sbyte CallStaticByteMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, sbyte>) Fn (122)) (Env, c, m, a); Check (); return r; }
		public static sbyte GetByteField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, sbyte>) Fn (97)) (Env, o, f); Check (); return r; }
		public static void SetByteField (IntPtr o, IntPtr f, sbyte v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, sbyte, void>) Fn (106)) (Env, o, f, v); Check (); }
		public static sbyte GetStaticByteField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, sbyte>) Fn (147)) (Env, c, f); Check (); return r; }
		public static void SetStaticByteField (IntPtr c, IntPtr f, sbyte v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, sbyte, void>) Fn (156)) (Env, c, f, v); Check (); }
		public static IntPtr NewByteArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (176)) (Env, n); Check (); return r; }
		public static void GetByteArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (200)) (Env, a, s, n, buf); Check (); }
		public static void SetByteArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (208)) (Env, a, s, n, buf); Check (); }
		public static ushort CallCharMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, ushort>) Fn (45)) (Env, o, m, a); Check (); return r; }
		public static ushort CallNonvirtualCharMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, ushort>) Fn (75)) (Env, o, c, m, a); Check (); return r; }
		public static ushort CallStaticCharMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, ushort>) Fn (125)) (Env, c, m, a); Check (); return r; }
		public static ushort GetCharField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, ushort>) Fn (98)) (Env, o, f); Check (); return r; }
		public static void SetCharField (IntPtr o, IntPtr f, ushort v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, ushort, void>) Fn (107)) (Env, o, f, v); Check (); }
		public static ushort GetStaticCharField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, ushort>) Fn (148)) (Env, c, f); Check (); return r; }
		public static void SetStaticCharField (IntPtr c, IntPtr f, ushort v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, ushort, void>) Fn (157)) (Env, c, f, v); Check (); }
		public static IntPtr NewCharArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (177)) (Env, n); Check (); return r; }
		public static void GetCharArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (201)) (Env, a, s, n, buf); Check (); }
		public static void SetCharArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (209)) (Env, a, s, n, buf); Check (); }
		public static short CallShortMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, short>) Fn (48)) (Env, o, m, a); Check (); return r; }
		public static short CallNonvirtualShortMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, short>) Fn (78)) (Env, o, c, m, a); Check (); return r; }
		public static short CallStaticShortMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, short>) Fn (128)) (Env, c, m, a); Check (); return r; }
		public static short GetShortField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, short>) Fn (99)) (Env, o, f); Check (); return r; }
		public static void SetShortField (IntPtr o, IntPtr f, short v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, short, void>) Fn (108)) (Env, o, f, v); Check (); }
		public static short GetStaticShortField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, short>) Fn (149)) (Env, c, f); Check (); return r; }
		public static void SetStaticShortField (IntPtr c, IntPtr f, short v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, short, void>) Fn (158)) (Env, c, f, v); Check (); }
		public static IntPtr NewShortArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (178)) (Env, n); Check (); return r; }
		public static void GetShortArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (202)) (Env, a, s, n, buf); Check (); }
		public static void SetShortArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (210)) (Env, a, s, n, buf); Check (); }
		public static int CallIntMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (51)) (Env, o, m, a); Check (); return r; }
		public static int CallNonvirtualIntMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (81)) (Env, o, c, m, a); Check (); return r; }
		public static int CallStaticIntMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (131)) (Env, c, m, a); Check (); return r; }
		public static int GetIntField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) Fn (100)) (Env, o, f); Check (); return r; }
		public static void SetIntField (IntPtr o, IntPtr f, int v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, void>) Fn (109)) (Env, o, f, v); Check (); }
		public static int GetStaticIntField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) Fn (150)) (Env, c, f); Check (); return r; }
		public static void SetStaticIntField (IntPtr c, IntPtr f, int v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, void>) Fn (159)) (Env, c, f, v); Check (); }
		public static IntPtr NewIntArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (179)) (Env, n); Check (); return r; }
		public static void GetIntArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (203)) (Env, a, s, n, buf); Check (); }
		public static void SetIntArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (211)) (Env, a, s, n, buf); Check (); }
		public static long CallLongMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, long>) Fn (54)) (Env, o, m, a); Check (); return r; }
		public static long CallNonvirtualLongMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, long>) Fn (84)) (Env, o, c, m, a); Check (); return r; }
		public static long CallStaticLongMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, long>) Fn (134)) (Env, c, m, a); Check (); return r; }
		public static long GetLongField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, long>) Fn (101)) (Env, o, f); Check (); return r; }
		public static void SetLongField (IntPtr o, IntPtr f, long v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, long, void>) Fn (110)) (Env, o, f, v); Check (); }
		public static long GetStaticLongField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, long>) Fn (151)) (Env, c, f); Check (); return r; }
		public static void SetStaticLongField (IntPtr c, IntPtr f, long v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, long, void>) Fn (160)) (Env, c, f, v); Check (); }
		public static IntPtr NewLongArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (180)) (Env, n); Check (); return r; }
		public static void GetLongArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (204)) (Env, a, s, n, buf); Check (); }
		public static void SetLongArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (212)) (Env, a, s, n, buf); Check (); }
		public static float CallFloatMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, float>) Fn (57)) (Env, o, m, a); Check (); return r; }
		public static float CallNonvirtualFloatMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, float>) Fn (87)) (Env, o, c, m, a); Check (); return r; }
		public static float CallStaticFloatMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, float>) Fn (137)) (Env, c, m, a); Check (); return r; }
		public static float GetFloatField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, float>) Fn (102)) (Env, o, f); Check (); return r; }
		public static void SetFloatField (IntPtr o, IntPtr f, float v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, float, void>) Fn (111)) (Env, o, f, v); Check (); }
		public static float GetStaticFloatField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, float>) Fn (152)) (Env, c, f); Check (); return r; }
		public static void SetStaticFloatField (IntPtr c, IntPtr f, float v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, float, void>) Fn (161)) (Env, c, f, v); Check (); }
		public static IntPtr NewFloatArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (181)) (Env, n); Check (); return r; }
		public static void GetFloatArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (205)) (Env, a, s, n, buf); Check (); }
		public static void SetFloatArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (213)) (Env, a, s, n, buf); Check (); }
		public static double CallDoubleMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, double>) Fn (60)) (Env, o, m, a); Check (); return r; }
		public static double CallNonvirtualDoubleMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, double>) Fn (90)) (Env, o, c, m, a); Check (); return r; }
		public static double CallStaticDoubleMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, double>) Fn (140)) (Env, c, m, a); Check (); return r; }
		public static double GetDoubleField (IntPtr o, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, double>) Fn (103)) (Env, o, f); Check (); return r; }
		public static void SetDoubleField (IntPtr o, IntPtr f, double v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, double, void>) Fn (112)) (Env, o, f, v); Check (); }
		public static double GetStaticDoubleField (IntPtr c, IntPtr f) { var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, double>) Fn (153)) (Env, c, f); Check (); return r; }
		public static void SetStaticDoubleField (IntPtr c, IntPtr f, double v) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, double, void>) Fn (162)) (Env, c, f, v); Check (); }
		public static IntPtr NewDoubleArray (int n) { var r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (182)) (Env, n); Check (); return r; }
		public static void GetDoubleArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (206)) (Env, a, s, n, buf); Check (); }
		public static void SetDoubleArrayRegion (IntPtr a, int s, int n, void* buf) { ((delegate* unmanaged<IntPtr, IntPtr, int, int, void*, void>) Fn (214)) (Env, a, s, n, buf); Check (); }
		public static void CallVoidMethod (IntPtr o, IntPtr m, JniArgumentValue* a) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (63)) (Env, o, m, a); Check (); }
		public static void CallNonvirtualVoidMethod (IntPtr o, IntPtr c, IntPtr m, JniArgumentValue* a) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (93)) (Env, o, c, m, a); Check (); }
		public static void CallStaticVoidMethod (IntPtr c, IntPtr m, JniArgumentValue* a) { ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (143)) (Env, c, m, a); Check (); }
	}
}
