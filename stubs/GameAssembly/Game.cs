// Stand-in for the game's native classes that src binds to, by image: their fields, method tokens and
// the native bodies of the exporter sample. Names, tokens and sizes come from src.
using System;
using static GameAssembly.Native;

namespace GameAssembly
{
	public static unsafe class Game
	{
		public static readonly Il2CppClass SystemString = new("mscorlib.dll", "System", "String");

		public static readonly Il2CppClass ByteArray = new("mscorlib.dll", "System", "Byte[]");

		public static readonly Il2CppClass SystemException = new("mscorlib.dll", "System", "Exception", ("_message", 8));

		public static readonly Il2CppClass AsyncVoidMethodBuilder = new("mscorlib.dll", "System.Runtime.CompilerServices", "AsyncVoidMethodBuilder", ("m_stateMachine", 8));

		public static readonly Il2CppClass TaskAwaiter = new("mscorlib.dll", "System.Runtime.CompilerServices", "TaskAwaiter`1", ("m_task", 8));

		public static readonly Il2CppClass GameObject = new("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject", ("name", 8));

		public static readonly Il2CppClass GlTF = new("UniGLTF.dll", "UniGLTF", "glTF");

		public static readonly Il2CppClass VRM10ObjectMeta = new("VRM10.dll", "UniVRM10", "VRM10ObjectMeta", ("Name", 8));

		// The builder and the awaiter lie in place, so each field is as large as its value.
		public static readonly Il2CppClass LoadStateMachine = new Il2CppClass("VRM10.Samples.VRM10RuntimeExporter.dll", "", "<Load>d__3", ("<>1__state", 4), ("<>t__builder", 8), ("<>4__this", 8), ("<>u__1", 8))
			.Method(100663311, 0, null).Method(100663312, 1, null);

		public static readonly Il2CppClass Exporter = new Il2CppClass("VRM10.Samples.VRM10RuntimeExporter.dll", "UniVRM10.RuntimeExporterSample", "VRM10RuntimeExporter", ("m_meta", 8), ("m_model", 8))
			.Method(100663305, 0, null).Method(100663306, 0, null).Method(100663307, 1, null).Method(100663308, 2, null).Method(100663309, 1, null).Method(100663310, 0, Ctor)
			.Nest(LoadStateMachine);

		public static readonly Il2CppClass PrivateImplementationDetails = new Il2CppClass("VRM10.Samples.VRM10RuntimeExporter.dll", "", "<PrivateImplementationDetails>")
			.Static("A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C", 191).Static("DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF", 165)
			.Nest(new("VRM10.Samples.VRM10RuntimeExporter.dll", "", "__StaticArrayInitTypeSize=165") { Size = Header + 165 }, new("VRM10.Samples.VRM10RuntimeExporter.dll", "", "__StaticArrayInitTypeSize=191") { Size = Header + 191 });

		/// <summary>
		/// The top-level classes of the images, as the runtime lists the domain's assemblies.
		/// </summary>
		public static readonly Il2CppClass[] Classes = { SystemString, ByteArray, SystemException, AsyncVoidMethodBuilder, TaskAwaiter, GameObject, GlTF, VRM10ObjectMeta, Exporter, PrivateImplementationDetails };

		/// <summary>
		/// The address of a field of obj. A zero obj raises NullReferenceException, as IL2CPP's own
		/// checks do.
		/// </summary>
		private static IntPtr* At(Il2CppClass klass, IntPtr obj, string field) =>
			obj == IntPtr.Zero ? throw new NullReferenceException() : (IntPtr*)(obj + klass.Field(field).Offset);

		private static IntPtr Ctor(IntPtr self, IntPtr[] args)
		{
			*At(Exporter, self, "m_meta") = New(VRM10ObjectMeta);
			return IntPtr.Zero;
		}
	}
}
