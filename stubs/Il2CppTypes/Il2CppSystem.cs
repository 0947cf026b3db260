// Stand-ins for the game's interop wrappers of mscorlib types: the members that src calls.
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppSystem
{
	/// <summary>
	/// Holds only the pointer here; Il2CppInterop's generated Il2CppSystem.Object also wraps native
	/// methods such as ToString and GetHashCode.
	/// </summary>
	public class Object : Il2CppObjectBase
	{
		public Object(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	public class ValueType : Object
	{
		public ValueType(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}

namespace Il2CppSystem.Runtime.CompilerServices
{
	public sealed class AsyncVoidMethodBuilder : ValueType
	{
		static AsyncVoidMethodBuilder()
		{
			Il2CppClassPointerStore<AsyncVoidMethodBuilder>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Runtime.CompilerServices", "AsyncVoidMethodBuilder");
		}

		public AsyncVoidMethodBuilder(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	public sealed class TaskAwaiter<T> : ValueType
	{
		static TaskAwaiter()
		{
			Il2CppClassPointerStore<TaskAwaiter<T>>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Runtime.CompilerServices", "TaskAwaiter`1");
		}

		public TaskAwaiter(IntPtr pointer)
			: base(pointer)
		{
		}
	}

	public class IAsyncStateMachine : Object
	{
		public IAsyncStateMachine(IntPtr pointer)
			: base(pointer)
		{
		}
	}
}
