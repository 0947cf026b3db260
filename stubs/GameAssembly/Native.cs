// Stand-in for the game's native IL2CPP runtime (GameAssembly): class, field and method records behind
// GCHandle pointers, objects in zeroed unmanaged memory, boxing, static storage, strings, arrays and
// invoke. Not the real runtime: just what src and the stubs call.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GameAssembly
{
	/// <summary>
	/// A native record. Its pointer is a GCHandle to it.
	/// </summary>
	public abstract class Record
	{
		protected Record()
		{
			Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
		}

		public IntPtr Pointer { get; }

		public static T Of<T>(IntPtr pointer) where T : Record => (T)GCHandle.FromIntPtr(pointer).Target;
	}

	public sealed class Il2CppClass : Record
	{
		public readonly string Image, Namespace, Name;

		public readonly List<Il2CppField> Fields = new();

		public readonly List<Il2CppMethod> Methods = new();

		public readonly List<Il2CppClass> Nested = new();

		/// <summary>
		/// Instance size, header included, for value types too.
		/// </summary>
		public int Size = Native.Header;

		public Il2CppClass(string image, string namespaze, string name, params (string Name, int Size)[] fields)
		{
			(Image, Namespace, Name) = (image, namespaze, name);
			foreach (var (fieldName, size) in fields)
			{
				// Laid out in order after the header, each aligned to its size, at most 8.
				var align = Math.Min(size, 8);
				Size = (Size + align - 1) / align * align;
				Fields.Add(new Il2CppField(fieldName, Size, size));
				Size += size;
			}
		}

		public Il2CppField Field(string name) => Fields.Find(f => f.Name == name);

		public Il2CppClass Static(string name, int size)
		{
			Fields.Add(new Il2CppField(name, 0, size) { Storage = Native.Alloc(size) });
			return this;
		}

		public Il2CppClass Method(int token, int parameters, Func<IntPtr, IntPtr[], IntPtr> body)
		{
			Methods.Add(new Il2CppMethod(token, parameters, body));
			return this;
		}

		public Il2CppClass Nest(params Il2CppClass[] nested)
		{
			Nested.AddRange(nested);
			return this;
		}
	}

	public sealed class Il2CppField : Record
	{
		public readonly string Name;

		public readonly int Offset, Size;

		public IntPtr Storage;

		public Il2CppField(string name, int offset, int size)
		{
			(Name, Offset, Size) = (name, offset, size);
		}
	}

	public sealed class Il2CppMethod : Record
	{
		public readonly int Token, Parameters;

		/// <summary>
		/// Takes the receiver (zero for a static method, the unboxed data for a value type) and the
		/// argument slots.
		/// </summary>
		public readonly Func<IntPtr, IntPtr[], IntPtr> Body;

		public Il2CppMethod(int token, int parameters, Func<IntPtr, IntPtr[], IntPtr> body)
		{
			(Token, Parameters, Body) = (token, parameters, body);
		}
	}

	public static unsafe class Native
	{
		/// <summary>
		/// Every object starts with two pointers: its class and its monitor.
		/// </summary>
		public const int Header = 16;

		public static IntPtr Alloc(int size) => (IntPtr)NativeMemory.AllocZeroed((nuint)size);

		public static void ClassInit(IntPtr klass)
		{
			if (klass == IntPtr.Zero)
			{
				throw new NullReferenceException();
			}
		}

		public static IntPtr New(Il2CppClass klass, int extra = 0)
		{
			var obj = Alloc(klass.Size + extra);
			*(IntPtr*)obj = klass.Pointer;
			return obj;
		}

		public static IntPtr Box(Il2CppClass klass, IntPtr value)
		{
			var obj = New(klass);
			Buffer.MemoryCopy((void*)value, (void*)(obj + Header), klass.Size - Header, klass.Size - Header);
			return obj;
		}

		public static void StaticGetValue(IntPtr field, void* value)
		{
			var f = Record.Of<Il2CppField>(field);
			Buffer.MemoryCopy((void*)f.Storage, value, f.Size, f.Size);
		}

		public static void StaticSetValue(IntPtr field, void* value)
		{
			var f = Record.Of<Il2CppField>(field);
			Buffer.MemoryCopy(value, (void*)f.Storage, f.Size, f.Size);
		}

		/// <summary>
		/// A native string: the header, an int length, then the UTF-16 chars.
		/// </summary>
		public static IntPtr NewString(string text)
		{
			if (text == null)
			{
				return IntPtr.Zero;
			}
			var obj = New(Game.SystemString, 4 + 2 * text.Length);
			*(int*)(obj + Header) = text.Length;
			text.CopyTo(new Span<char>((void*)(obj + Header + 4), text.Length));
			return obj;
		}

		public static string ReadString(IntPtr obj) => obj == IntPtr.Zero ? null : new string((char*)(obj + Header + 4), 0, *(int*)(obj + Header));

		/// <summary>
		/// A native byte array: the header, the bounds pointer, the length as a pointer-sized int, then
		/// the bytes.
		/// </summary>
		public static IntPtr NewArray(byte[] bytes)
		{
			var obj = New(Game.ByteArray, 16 + bytes.Length);
			*(nint*)(obj + Header + 8) = bytes.Length;
			bytes.CopyTo(new Span<byte>((void*)(obj + Header + 16), bytes.Length));
			return obj;
		}

		/// <summary>
		/// Calls the method's body. It never throws: an exception comes back as a native
		/// System.Exception through exc, with zero as the result.
		/// </summary>
		public static IntPtr Invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
		{
			try
			{
				var m = Record.Of<Il2CppMethod>(method);
				return m.Body(obj, new Span<IntPtr>(param, m.Parameters).ToArray());
			}
			catch (Exception e)
			{
				exc = New(Game.SystemException);
				*(IntPtr*)(exc + Game.SystemException.Field("_message").Offset) = NewString($"{e.GetType().FullName}: {e.Message}");
				return IntPtr.Zero;
			}
		}
	}
}
