/*
 * Gives managed access to two static, fixed-size blocks of raw bytes held by a native IL2CPP
 * class. The outer static constructor resolves the native class and the info pointers of both
 * static fields. Each nested struct resolves its own native type under that class pointer, so it
 * needs the outer lookup to have run first. Each property copies one field's bytes into a new
 * struct whose byte size matches.
 */
namespace Il2Cpp
{
	[Il2CppInterop.Common.Attributes.ObfuscatedName("<PrivateImplementationDetails>")]
	public sealed class _PrivateImplementationDetails_ : Il2CppSystem.Object
	{
		/// <summary>
		/// Explicit layout with a fixed Size and no fields gives a plain 165-byte buffer, which the
		/// raw native copy in the properties writes into.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 165)]
		[Il2CppInterop.Common.Attributes.ObfuscatedName("<PrivateImplementationDetails>+__StaticArrayInitTypeSize=165")]
		public struct ValueTypeNPrivateSealed0
		{
			static ValueTypeNPrivateSealed0()
			{
				// The nested type is found by name under the outer class pointer, so this relies
				// on that pointer having already been set by the outer static constructor.
				Il2CppInterop.Runtime.Il2CppClassPointerStore<ValueTypeNPrivateSealed0>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppNestedType(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "__StaticArrayInitTypeSize=165");
			}
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 191)]
		[Il2CppInterop.Common.Attributes.ObfuscatedName("<PrivateImplementationDetails>+__StaticArrayInitTypeSize=191")]
		public struct ValueTypeNPrivateSealed1
		{
			static ValueTypeNPrivateSealed1()
			{
				Il2CppInterop.Runtime.Il2CppClassPointerStore<ValueTypeNPrivateSealed1>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppNestedType(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "__StaticArrayInitTypeSize=191");
			}
		}

		static _PrivateImplementationDetails_()
		{
			// The class is resolved by assembly file name and class name. The field lookups below
			// read this pointer, so it is assigned first.
			Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("VRM10.Samples.VRM10RuntimeExporter.dll", "", "<PrivateImplementationDetails>");
			_PrivateImplementationDetails_.NativeFieldInfoPtr_A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C");
			_PrivateImplementationDetails_.NativeFieldInfoPtr_DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF");
		}

		/// <summary>
		/// Wraps a native object that already exists by its pointer; no native constructor runs.
		/// </summary>
		public _PrivateImplementationDetails_(System.IntPtr pointer)
			: base(pointer)
		{
		}

		private static readonly System.IntPtr NativeFieldInfoPtr_A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C;

		private static readonly System.IntPtr NativeFieldInfoPtr_DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF;

		public static unsafe ValueTypeNPrivateSealed1 A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C
		{
			get
			{
				// The default value is a zeroed 191-byte buffer, which
				// il2cpp_field_static_get_value fills from the static field through its address.
				// Because the struct is returned by value, callers get a copy rather than a view
				// of native memory.
				ValueTypeNPrivateSealed1 result = default(ValueTypeNPrivateSealed1);
				Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(_PrivateImplementationDetails_.NativeFieldInfoPtr_A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C, &result);
				return result;
			}
		}

		public static unsafe ValueTypeNPrivateSealed0 DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF
		{
			get
			{
				// Same read as above, with the 165-byte struct as the buffer.
				ValueTypeNPrivateSealed0 result = default(ValueTypeNPrivateSealed0);
				Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(_PrivateImplementationDetails_.NativeFieldInfoPtr_DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF, &result);
				return result;
			}
		}
	}
}
