// Stand-in of the Android host's Java collection and stream views (Android.Runtime.JavaList, JavaDictionary, JavaArray,
// Input/OutputStreamInvoker, InputStreamAdapter): managed interfaces over java.util.List/Map, arrays and java.io streams in the JVM.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public unsafe class JavaList : Java.Lang.Object, IList
	{
		static readonly JniPeerMembers list = new XAPeerMembers ("java/util/List", typeof (JavaList));

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public JavaList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JavaConvert.Members ("java/util/ArrayList").InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		internal virtual Type ElementType => typeof (object);

		protected object GetItem (int index)
		{
			var a = new JniArgumentValue (index);
			return JavaConvert.FromJniHandle (list.InstanceMethods.InvokeVirtualObjectMethod ("get.(I)Ljava/lang/Object;", this, &a).Handle, JniHandleOwnership.TransferLocalRef, ElementType);
		}

		protected void SetItem (int index, object value)
		{
			var h = JavaConvert.ToLocalJniHandle (value);
			var a = stackalloc JniArgumentValue [] { new JniArgumentValue (index), new JniArgumentValue (h) };
			try { JNIEnv.DeleteLocalRef (list.InstanceMethods.InvokeVirtualObjectMethod ("set.(ILjava/lang/Object;)Ljava/lang/Object;", this, a).Handle); } finally { JNIEnv.DeleteLocalRef (h); }
		}

		protected void InsertItem (int index, object value)
		{
			var h = JavaConvert.ToLocalJniHandle (value);
			var a = stackalloc JniArgumentValue [] { new JniArgumentValue (index), new JniArgumentValue (h) };
			try { list.InstanceMethods.InvokeVirtualVoidMethod ("add.(ILjava/lang/Object;)V", this, a); } finally { JNIEnv.DeleteLocalRef (h); }
		}

		int Find (object value)
		{
			var h = JavaConvert.ToLocalJniHandle (value);
			var a = new JniArgumentValue (h);
			try { return list.InstanceMethods.InvokeVirtualInt32Method ("indexOf.(Ljava/lang/Object;)I", this, &a); } finally { JNIEnv.DeleteLocalRef (h); }
		}

		public int Count => list.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
		public bool IsReadOnly => false;
		public bool IsFixedSize => false;
		public bool IsSynchronized => false;
		public object SyncRoot => this;
		object IList.this [int index] { get => GetItem (index); set => SetItem (index, value); }
		public int Add (object value) { InsertItem (Count, value); return Count - 1; }
		public void Clear () => list.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
		public bool Contains (object value) => Find (value) >= 0;
		public int IndexOf (object value) => Find (value);
		public void Insert (int index, object value) => InsertItem (index, value);
		public void Remove (object value) { int i = Find (value); if (i >= 0) RemoveAt (i); }
		public void RemoveAt (int index)
		{
			var a = new JniArgumentValue (index);
			JNIEnv.DeleteLocalRef (list.InstanceMethods.InvokeVirtualObjectMethod ("remove.(I)Ljava/lang/Object;", this, &a).Handle);
		}
		public void CopyTo (Array array, int index) { for (int i = 0, n = Count; i < n; i++) array.SetValue (GetItem (i), index + i); }
		public IEnumerator GetEnumerator () { for (int i = 0; i < Count; i++) yield return GetItem (i); }

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaList (handle, transfer);

		/// <summary>A new local reference to a java.util.List holding the items (the list itself when it already is one).</summary>
		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is Java.Lang.Object o && o.Handle != IntPtr.Zero)
				return JNIEnv.NewLocalRef (o.Handle);
			using (var copy = new JavaList ()) {
				foreach (var item in items)
					copy.Add (item);
				return JNIEnv.NewLocalRef (copy.Handle);
			}
		}
	}

	public class JavaList<T> : JavaList, IList<T>
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public JavaList () { }

		internal override Type ElementType => typeof (T);

		public T this [int index] { get => (T) GetItem (index); set => SetItem (index, value); }
		public void Add (T item) => InsertItem (Count, item);
		public bool Contains (T item) => base.Contains (item);
		public int IndexOf (T item) => base.IndexOf (item);
		public void Insert (int index, T item) => InsertItem (index, item);
		public bool Remove (T item) { int i = base.IndexOf (item); if (i < 0) return false; RemoveAt (i); return true; }
		public void CopyTo (T [] array, int arrayIndex) { for (int i = 0, n = Count; i < n; i++) array [arrayIndex + i] = this [i]; }
		public new IEnumerator<T> GetEnumerator () { for (int i = 0; i < Count; i++) yield return this [i]; }

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaList<T> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is Java.Lang.Object o && o.Handle != IntPtr.Zero)
				return JNIEnv.NewLocalRef (o.Handle);
			using (var copy = new JavaList<T> ()) {
				foreach (var item in items)
					copy.Add (item);
				return JNIEnv.NewLocalRef (copy.Handle);
			}
		}
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public unsafe class JavaDictionary : Java.Lang.Object, IDictionary
	{
		static readonly JniPeerMembers map = new XAPeerMembers ("java/util/Map", typeof (JavaDictionary));

		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public JavaDictionary () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JavaConvert.Members ("java/util/HashMap").InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		internal virtual Type KeyType => typeof (object);
		internal virtual Type ValueType => typeof (object);

		IntPtr Call (string id, object key, object value = null, bool two = false)
		{
			var k = JavaConvert.ToLocalJniHandle (key);
			var v = two ? JavaConvert.ToLocalJniHandle (value) : IntPtr.Zero;
			var a = stackalloc JniArgumentValue [] { new JniArgumentValue (k), new JniArgumentValue (v) };
			try { return map.InstanceMethods.InvokeVirtualObjectMethod (id, this, a).Handle; } finally { JNIEnv.DeleteLocalRef (k); JNIEnv.DeleteLocalRef (v); }
		}

		protected object GetValue (object key) => JavaConvert.FromJniHandle (Call ("get.(Ljava/lang/Object;)Ljava/lang/Object;", key), JniHandleOwnership.TransferLocalRef, ValueType);
		protected void PutValue (object key, object value) => JNIEnv.DeleteLocalRef (Call ("put.(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", key, value, true));
		protected void RemoveKey (object key) => JNIEnv.DeleteLocalRef (Call ("remove.(Ljava/lang/Object;)Ljava/lang/Object;", key));

		public bool ContainsKey (object key)
		{
			var k = JavaConvert.ToLocalJniHandle (key);
			var a = new JniArgumentValue (k);
			try { return map.InstanceMethods.InvokeVirtualBooleanMethod ("containsKey.(Ljava/lang/Object;)Z", this, &a); } finally { JNIEnv.DeleteLocalRef (k); }
		}

		protected IList KeyList ()
		{
			var set = map.InstanceMethods.InvokeVirtualObjectMethod ("keySet.()Ljava/util/Set;", this, null).Handle;
			try {
				var m = JavaConvert.Members ("java/util/Set");
				var id = JniEnvironment.GetMethodID (m.JniPeerType.PeerReference.Handle, "toArray", "()[Ljava/lang/Object;");
				return JNIEnv.GetArray (JniEnvironment.CallObjectMethod (set, id, null), JniHandleOwnership.TransferLocalRef, KeyType);
			} finally {
				JNIEnv.DeleteLocalRef (set);
			}
		}

		public int Count => map.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
		public bool IsReadOnly => false;
		public bool IsFixedSize => false;
		public bool IsSynchronized => false;
		public object SyncRoot => this;
		public void Clear () => map.InstanceMethods.InvokeVirtualVoidMethod ("clear.()V", this, null);
		object IDictionary.this [object key] { get => GetValue (key); set => PutValue (key, value); }
		ICollection IDictionary.Keys => KeyList ();
		ICollection IDictionary.Values => KeyList ().Cast<object> ().Select (GetValue).ToList ();
		void IDictionary.Add (object key, object value) => PutValue (key, value);
		bool IDictionary.Contains (object key) => ContainsKey (key);
		void IDictionary.Remove (object key) => RemoveKey (key);
		void ICollection.CopyTo (Array array, int index) { foreach (DictionaryEntry e in this) array.SetValue (e, index++); }
		IDictionaryEnumerator IDictionary.GetEnumerator () => KeyList ().Cast<object> ().ToDictionary (k => k, GetValue).GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => ((IDictionary) this).GetEnumerator ();

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaDictionary (handle, transfer);

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is Java.Lang.Object o && o.Handle != IntPtr.Zero)
				return JNIEnv.NewLocalRef (o.Handle);
			using (var copy = new JavaDictionary ()) {
				foreach (DictionaryEntry e in dictionary)
					copy.PutValue (e.Key, e.Value);
				return JNIEnv.NewLocalRef (copy.Handle);
			}
		}
	}

	public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V>
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public JavaDictionary () { }

		internal override Type KeyType => typeof (K);
		internal override Type ValueType => typeof (V);

		public V this [K key] { get => (V) GetValue (key); set => PutValue (key, value); }
		public ICollection<K> Keys => KeyList ().Cast<K> ().ToList ();
		public ICollection<V> Values => Keys.Select (k => this [k]).ToList ();
		public void Add (K key, V value) { if (ContainsKey (key)) throw new ArgumentException ("An item with the same key has already been added."); PutValue (key, value); }
		public void Add (KeyValuePair<K, V> item) => Add (item.Key, item.Value);
		public bool ContainsKey (K key) => base.ContainsKey (key);
		public bool Contains (KeyValuePair<K, V> item) => ContainsKey (item.Key) && Equals (this [item.Key], item.Value);
		public bool Remove (K key) { if (!ContainsKey (key)) return false; RemoveKey (key); return true; }
		public bool Remove (KeyValuePair<K, V> item) => Contains (item) && Remove (item.Key);
		public bool TryGetValue (K key, out V value)
		{
			bool found = ContainsKey (key);
			value = found ? this [key] : default;
			return found;
		}
		public void CopyTo (KeyValuePair<K, V> [] array, int arrayIndex) { foreach (var e in this) array [arrayIndex++] = e; }
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator () => Keys.Select (k => new KeyValuePair<K, V> (k, this [k])).GetEnumerator ();

		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaDictionary<K, V> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is Java.Lang.Object o && o.Handle != IntPtr.Zero)
				return JNIEnv.NewLocalRef (o.Handle);
			using (var copy = new JavaDictionary<K, V> ()) {
				foreach (var e in dictionary)
					copy.PutValue (e.Key, e.Value);
				return JNIEnv.NewLocalRef (copy.Handle);
			}
		}
	}

	/// <summary>Java arrays seen as managed lists; the elements are copied.</summary>
	public static class JavaArray<T>
	{
		/// <summary>
		/// Unlike Xamarin.Android, where JavaArray&lt;T&gt; is a list object wrapping the Java
		/// array so that writes reach it, this stub returns a managed T[] copy, so setting an
		/// element of the result leaves the Java array unchanged.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (T []) JNIEnv.GetArray (handle, transfer, typeof (T));
		public static IntPtr ToLocalJniHandle (IList<T> value) => value == null ? IntPtr.Zero : JNIEnv.NewArray (value.ToArray ());
	}

	/// <summary>A managed read-only stream over a java.io.InputStream.</summary>
	public unsafe class InputStreamInvoker : Stream
	{
		readonly Java.Lang.Object stream;
		static readonly JniPeerMembers members = new XAPeerMembers ("java/io/InputStream", typeof (InputStreamInvoker));

		public InputStreamInvoker (Java.Lang.Object stream) { this.stream = stream; }

		/// <summary>The java.io.InputStream read from.</summary>
		public Java.Lang.Object BaseInputStream => stream;

		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new InputStreamInvoker (new Java.Lang.Object (handle, transfer));

		public override int Read (byte [] buffer, int offset, int count)
		{
			var arr = JNIEnv.NewArray (new byte [count]);
			try {
				var a = stackalloc JniArgumentValue [] { new JniArgumentValue (arr), new JniArgumentValue (0), new JniArgumentValue (count) };
				int n = members.InstanceMethods.InvokeVirtualInt32Method ("read.([BII)I", stream, a);
				if (n <= 0)
					return 0;
				var tmp = new byte [count];
				JNIEnv.CopyArray (arr, tmp);
				Array.Copy (tmp, 0, buffer, offset, n);
				return n;
			} finally {
				JNIEnv.DeleteLocalRef (arr);
			}
		}

		public override void Close () { members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", stream, null); stream.Dispose (); base.Close (); }
		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => throw new NotSupportedException ();
		public override long Position { get => throw new NotSupportedException (); set => throw new NotSupportedException (); }
		public override void Flush () { }
		public override long Seek (long offset, SeekOrigin origin) => throw new NotSupportedException ();
		public override void SetLength (long value) => throw new NotSupportedException ();
		public override void Write (byte [] buffer, int offset, int count) => throw new NotSupportedException ();
	}

	/// <summary>A managed write-only stream over a java.io.OutputStream.</summary>
	public unsafe class OutputStreamInvoker : Stream
	{
		readonly Java.Lang.Object stream;
		static readonly JniPeerMembers members = new XAPeerMembers ("java/io/OutputStream", typeof (OutputStreamInvoker));

		public OutputStreamInvoker (Java.Lang.Object stream) { this.stream = stream; }

		/// <summary>The java.io.OutputStream written to.</summary>
		public Java.Lang.Object BaseOutputStream => stream;

		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new OutputStreamInvoker (new Java.Lang.Object (handle, transfer));

		public override void Write (byte [] buffer, int offset, int count)
		{
			var arr = JNIEnv.NewArray (buffer.Skip (offset).Take (count).ToArray ());
			try {
				var a = stackalloc JniArgumentValue [] { new JniArgumentValue (arr), new JniArgumentValue (0), new JniArgumentValue (count) };
				members.InstanceMethods.InvokeVirtualVoidMethod ("write.([BII)V", stream, a);
			} finally {
				JNIEnv.DeleteLocalRef (arr);
			}
		}

		public override void Flush () => members.InstanceMethods.InvokeVirtualVoidMethod ("flush.()V", stream, null);
		public override void Close () { members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", stream, null); stream.Dispose (); base.Close (); }
		public override bool CanRead => false;
		public override bool CanSeek => false;
		public override bool CanWrite => true;
		public override long Length => throw new NotSupportedException ();
		public override long Position { get => throw new NotSupportedException (); set => throw new NotSupportedException (); }
		public override int Read (byte [] buffer, int offset, int count) => throw new NotSupportedException ();
		public override long Seek (long offset, SeekOrigin origin) => throw new NotSupportedException ();
		public override void SetLength (long value) => throw new NotSupportedException ();
	}

	/// <summary>A java.io.InputStream for a managed stream: a java.io.ByteArrayInputStream over the stream's remaining bytes.</summary>
	public static unsafe class InputStreamAdapter
	{
		/// <summary>
		/// Unlike Xamarin.Android, where InputStreamAdapter is a Java stream that reads the managed
		/// stream on demand, this stub reads all of the stream's remaining bytes at conversion
		/// time. The managed stream is left at its end, and bytes it gains later are never seen.
		/// Closing the Java stream does not close the managed one.
		/// </summary>
		public static IntPtr ToLocalJniHandle (Stream value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (value is InputStreamInvoker invoker)
				return JNIEnv.NewLocalRef (invoker.BaseInputStream.Handle);
			var bytes = new MemoryStream ();
			value.CopyTo (bytes);
			var arr = JNIEnv.NewArray (bytes.ToArray ());
			try {
				var a = new JniArgumentValue (arr);
				return JavaConvert.Members ("java/io/ByteArrayInputStream").InstanceMethods.StartCreateInstance ("([B)V", typeof (InputStreamAdapter), &a).Handle;
			} finally {
				JNIEnv.DeleteLocalRef (arr);
			}
		}
	}

	/// <summary>
	/// A java.io.OutputStream writing into a managed stream: an android.runtime.OutputStreamAdapter whose native methods
	/// are registered to call back into this class. Its Java source (compiled with javac --release 8 -g:none into ClassFile):
	/// <code>
	/// package android.runtime;
	/// public class OutputStreamAdapter extends java.io.OutputStream {
	/// 	final long stream;
	/// 	public OutputStreamAdapter (long stream) { this.stream = stream; }
	/// 	public void write (int b) throws java.io.IOException { n_write (stream, b); }
	/// 	public void write (byte[] b, int off, int len) throws java.io.IOException { n_write (stream, b, off, len); }
	/// 	public void flush () throws java.io.IOException { n_flush (stream); }
	/// 	public void close () throws java.io.IOException { n_close (stream); }
	/// 	static native void n_write (long stream, int b);
	/// 	static native void n_write (long stream, byte[] b, int off, int len);
	/// 	static native void n_flush (long stream);
	/// 	static native void n_close (long stream);
	/// }
	/// </code>
	/// </summary>
	public static unsafe class OutputStreamAdapter
	{
		const string ClassFile = "yv66vgAAADQAJAoAAgADBwAEDAAFAAYBABRqYXZhL2lvL091dHB1dFN0cmVhbQEABjxpbml0PgEAAygpVgkACAAJBwAKDAALAAwB" +
			"ACNhbmRyb2lkL3J1bnRpbWUvT3V0cHV0U3RyZWFtQWRhcHRlcgEABnN0cmVhbQEAAUoKAAgADgwADwAQAQAHbl93cml0ZQEABShK" +
			"SSlWCgAIABIMAA8AEwEACChKW0JJSSlWCgAIABUMABYAFwEAB25fZmx1c2gBAAQoSilWCgAIABkMABoAFwEAB25fY2xvc2UBAARD" +
			"b2RlAQAFd3JpdGUBAAQoSSlWAQAKRXhjZXB0aW9ucwcAIAEAE2phdmEvaW8vSU9FeGNlcHRpb24BAAcoW0JJSSlWAQAFZmx1c2gB" +
			"AAVjbG9zZQAhAAgAAgAAAAEAEAALAAwAAAAJAAEABQAXAAEAGwAAABYAAwADAAAACiq3AAEqH7UAB7EAAAAAAAEAHAAdAAIAGwAA" +
			"ABUAAwACAAAACSq0AAcbuAANsQAAAAAAHgAAAAQAAQAfAAEAHAAhAAIAGwAAABcABQAEAAAACyq0AAcrHB24ABGxAAAAAAAeAAAA" +
			"BAABAB8AAQAiAAYAAgAbAAAAFAACAAEAAAAIKrQAB7gAFLEAAAAAAB4AAAAEAAEAHwABACMABgACABsAAAAUAAIAAQAAAAgqtAAH" +
			"uAAYsQAAAAAAHgAAAAQAAQAfAQgADwAQAAABCAAPABMAAAEIABYAFwAAAQgAGgAXAAAAAA==";

		static JniPeerMembers members;

		static JniPeerMembers Members ()
		{
			lock (typeof (OutputStreamAdapter)) {
				if (members == null) {
					var loaders = new JniPeerMembers ("java/lang/ClassLoader", typeof (Java.Lang.Object));
					var loader = loaders.StaticMethods.InvokeObjectMethod ("getSystemClassLoader.()Ljava/lang/ClassLoader;", null).Handle;
					var cls = JniEnvironment.DefineClass ("android/runtime/OutputStreamAdapter", loader, Convert.FromBase64String (ClassFile));
					JniEnvironment.RegisterNatives (cls, new (string, string, IntPtr) [] {
						("n_write", "(JI)V", (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, int, void>) &WriteByte),
						("n_write", "(J[BII)V", (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, IntPtr, int, int, void>) &Write),
						("n_flush", "(J)V", (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, void>) &Flush),
						("n_close", "(J)V", (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, void>) &Close),
					});
					JniEnvironment.DeleteLocalRef (cls);
					JniEnvironment.DeleteLocalRef (loader);
					members = new JniPeerMembers ("android/runtime/OutputStreamAdapter", typeof (OutputStreamAdapter));
				}
				return members;
			}
		}

		public static IntPtr ToLocalJniHandle (Stream value)
		{
			if (value == null)
				return IntPtr.Zero;
			if (value is OutputStreamInvoker invoker)
				return JNIEnv.NewLocalRef (invoker.BaseOutputStream.Handle);
			var a = new JniArgumentValue ((long) GCHandle.ToIntPtr (GCHandle.Alloc (value)));
			return Members ().InstanceMethods.StartCreateInstance ("(J)V", typeof (OutputStreamAdapter), &a).Handle;
		}

		static Stream Target (long stream) => (Stream) GCHandle.FromIntPtr ((IntPtr) stream).Target;

		/// <summary>A managed failure becomes a java.io.IOException thrown in the Java caller.</summary>
		static void Run (IntPtr env, Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				JniEnvironment.ThrowNew (env, "java/io/IOException", e.Message);
			}
		}

		[UnmanagedCallersOnly]
		static void WriteByte (IntPtr env, IntPtr cls, long stream, int b) => Run (env, () => Target (stream).WriteByte ((byte) b));

		[UnmanagedCallersOnly]
		static void Write (IntPtr env, IntPtr cls, long stream, IntPtr array, int off, int len) => Run (env, () => {
			var buffer = new byte [len];
			fixed (byte* p = buffer)
				JniEnvironment.GetByteArrayRegion (array, off, len, p);
			Target (stream).Write (buffer, 0, len);
		});

		[UnmanagedCallersOnly]
		static void Flush (IntPtr env, IntPtr cls, long stream) => Run (env, () => Target (stream).Flush ());

		[UnmanagedCallersOnly]
		static void Close (IntPtr env, IntPtr cls, long stream) => Run (env, () => {
			var handle = GCHandle.FromIntPtr ((IntPtr) stream);
			if (handle.Target is Stream s) {
				s.Close ();
				handle.Target = null;
			}
		});
	}
}
