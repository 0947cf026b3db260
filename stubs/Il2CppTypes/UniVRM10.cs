// Stand-ins for the game's interop wrappers of UniGLTF and UniVRM10 types: the members that src, the
// example and the tests call.
using System;
using Il2CppInterop.Runtime;

namespace Il2CppUniGLTF
{
	public sealed class glTF : Il2CppSystem.Object
	{
		static glTF()
		{
			Il2CppClassPointerStore<glTF>.NativeClassPtr = IL2CPP.GetIl2CppClass("UniGLTF.dll", "UniGLTF", "glTF");
		}

		public glTF(IntPtr pointer)
			: base(pointer)
		{
		}

		/// <summary>
		/// Only allocates here; Il2CppInterop's generated constructor also invokes the native
		/// .ctor.
		/// </summary>
		public glTF()
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<glTF>.NativeClassPtr))
		{
		}
	}
}

namespace Il2CppUniVRM10
{
	public sealed class VRM10ObjectMeta : Il2CppSystem.Object
	{
		private static readonly IntPtr NativeFieldInfoPtr_Name;

		static VRM10ObjectMeta()
		{
			Il2CppClassPointerStore<VRM10ObjectMeta>.NativeClassPtr = IL2CPP.GetIl2CppClass("VRM10.dll", "UniVRM10", "VRM10ObjectMeta");
			NativeFieldInfoPtr_Name = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10ObjectMeta>.NativeClassPtr, "Name");
		}

		public VRM10ObjectMeta(IntPtr pointer)
			: base(pointer)
		{
		}

		public VRM10ObjectMeta()
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<VRM10ObjectMeta>.NativeClassPtr))
		{
		}

		public unsafe string Name
		{
			get => IL2CPP.Il2CppStringToManaged(*(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Name)));
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_Name), IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}
	}

	/// <summary>
	/// Derives directly from Il2CppSystem.Object here; in UniVRM, Vrm10Instance is a MonoBehaviour.
	/// </summary>
	public sealed class Vrm10Instance : Il2CppSystem.Object
	{
		public Vrm10Instance(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}
