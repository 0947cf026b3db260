// Stand-in for the base wrapper types of Il2CppInterop.Runtime: a wrapper holds a native object's
// pointer, and Il2CppStructArray reads a native array in place.
using System;

namespace Il2CppInterop.Runtime.InteropTypes
{
	public class Il2CppObjectBase
	{
		public Il2CppObjectBase(IntPtr pointer)
		{
			Pointer = pointer;
		}

		public IntPtr Pointer { get; }
	}
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
	public unsafe class Il2CppStructArray<T> : Il2CppObjectBase where T : unmanaged
	{
		public Il2CppStructArray(IntPtr pointer)
			: base(pointer)
		{
		}

		// After the object header: the bounds pointer, the length as a pointer-sized int, then the
		// elements.
		public int Length => (int)*(nint*)(Pointer + 24);

		public T this[int index] => ((T*)(Pointer + 32))[index];
	}
}
