// Stand-ins for the game's interop wrappers of UnityEngine types: the members that src and the
// example call.
using System;
using Il2CppInterop.Runtime;

namespace UnityEngine
{
	public class MonoBehaviour : Il2CppSystem.Object
	{
		public MonoBehaviour(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	public sealed class GameObject : Il2CppSystem.Object
	{
		private static readonly IntPtr NativeFieldInfoPtr_name;

		static GameObject()
		{
			Il2CppClassPointerStore<GameObject>.NativeClassPtr = IL2CPP.GetIl2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject");
			NativeFieldInfoPtr_name = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameObject>.NativeClassPtr, "name");
		}

		public GameObject(IntPtr pointer)
			: base(pointer)
		{
		}

		public GameObject(string name)
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GameObject>.NativeClassPtr))
		{
			this.name = name;
		}

		/// <summary>
		/// A plain native field in this stub; in Unity, name belongs to UnityEngine.Object and
		/// reads and writes through engine calls.
		/// </summary>
		public unsafe string name
		{
			get => IL2CPP.Il2CppStringToManaged(*(IntPtr*)(IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_name)));
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_name), IL2CPP.ManagedStringToIl2Cpp(value));
			}
		}
	}
}
