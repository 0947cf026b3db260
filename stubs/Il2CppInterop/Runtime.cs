// Stand-in for Il2CppInterop.Runtime: the lookups read the records of the native stand-in
// (stubs/GameAssembly) directly, and the il2cpp_* calls go to its runtime, as the real ones go to the
// game's native library.
using System;
using System.Runtime.CompilerServices;
using GameAssembly;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime
{
	public static class Il2CppClassPointerStore<T>
	{
		public static IntPtr NativeClassPtr;

		static Il2CppClassPointerStore()
		{
			// The wrapper's static constructor sets the pointer, so reading it resolves the type first.
			RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
		}
	}

	public static unsafe class IL2CPP
	{
		public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
			Array.Find(Game.Classes, c => c.Image == assemblyName && c.Namespace == namespaze && c.Name == className)?.Pointer ?? IntPtr.Zero;

		public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) =>
			enclosingType == IntPtr.Zero ? IntPtr.Zero : Record.Of<Il2CppClass>(enclosingType).Nested.Find(c => c.Name == nestedTypeName)?.Pointer ?? IntPtr.Zero;

		public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
			clazz == IntPtr.Zero ? IntPtr.Zero : Record.Of<Il2CppClass>(clazz).Field(fieldName)?.Pointer ?? IntPtr.Zero;

		public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
			clazz == IntPtr.Zero ? IntPtr.Zero : Record.Of<Il2CppClass>(clazz).Methods.Find(m => m.Token == token)?.Pointer ?? IntPtr.Zero;

		/// <summary>
		/// Only a zero class pointer is checked in this stub, which throws NullReferenceException;
		/// unlike the real call, the class's static initialization is not run.
		/// </summary>
		public static void il2cpp_runtime_class_init(IntPtr klass) => Native.ClassInit(klass);

		public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc) => Native.Invoke(method, obj, param, ref exc);

		public static IntPtr il2cpp_object_new(IntPtr klass) => Native.New(Record.Of<Il2CppClass>(klass));

		public static IntPtr il2cpp_value_box(IntPtr klass, IntPtr data) => Native.Box(Record.Of<Il2CppClass>(klass), data);

		public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + Native.Header;

		public static uint il2cpp_field_get_offset(IntPtr field) => (uint)Record.Of<Il2CppField>(field).Offset;

		public static void il2cpp_field_static_get_value(IntPtr field, void* value) => Native.StaticGetValue(field, value);

		public static void il2cpp_field_static_set_value(IntPtr field, void* value) => Native.StaticSetValue(field, value);

		/// <summary>
		/// This stub stores the pointer straight into the field with no garbage-collector write
		/// barrier, unlike the real call into the game's runtime, which also tells the collector
		/// about the store.
		/// </summary>
		public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) => *(IntPtr*)targetAddress = gcObj;

		public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

		public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
			obj == null || obj.Pointer == IntPtr.Zero ? throw new NullReferenceException() : obj.Pointer;

		public static IntPtr ManagedStringToIl2Cpp(string str) => Native.NewString(str);

		public static string Il2CppStringToManaged(IntPtr il2CppString) => Native.ReadString(il2CppString);
	}

	/// <summary>
	/// A native exception rethrown as a managed one, with the native message.
	/// </summary>
	public unsafe class Il2CppException : Exception
	{
		private static readonly IntPtr NativeFieldInfoPtr__message = IL2CPP.GetIl2CppField(IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Exception"), "_message");

		public Il2CppException(IntPtr exception)
			: base(IL2CPP.Il2CppStringToManaged(*(IntPtr*)(exception + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__message))))
		{
		}

		public static void RaiseExceptionIfNecessary(IntPtr returnedException)
		{
			if (returnedException != IntPtr.Zero)
			{
				throw new Il2CppException(returnedException);
			}
		}
	}
}

namespace Il2CppInterop.Runtime.Runtime
{
	public static class Il2CppObjectPool
	{
		/// <summary>
		/// Wraps a native object with T's (IntPtr) constructor; zero gives null.
		/// </summary>
		public static T Get<T>(IntPtr ptr) where T : Il2CppObjectBase =>
			ptr == IntPtr.Zero ? null : (T)Activator.CreateInstance(typeof(T), ptr);
	}
}
