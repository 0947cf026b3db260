// Stand-in for the game's native classes that src binds to, by image: their fields, method tokens and
// the native bodies of the exporter sample, with the game's data folder, GUI click and log. Names,
// tokens and sizes come from src.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using static GameAssembly.Native;

namespace GameAssembly
{
	public static unsafe class Game
	{
		/// <summary>
		/// Where Export writes export.vrm and Load reads model.vrm.
		/// </summary>
		public static string DataFolder = ".";

		/// <summary>
		/// The label of the GUI button clicked before the next OnGUI, which uses it up.
		/// </summary>
		public static string Click;

		public static readonly List<string> Log = new();

		private const string Sample = "VRM10.Samples.VRM10RuntimeExporter.dll";

		public static readonly Il2CppClass SystemString = new("mscorlib.dll", "System", "String");

		public static readonly Il2CppClass ByteArray = new("mscorlib.dll", "System", "Byte[]");

		public static readonly Il2CppClass SystemException = new("mscorlib.dll", "System", "Exception", ("_message", 8));

		public static readonly Il2CppClass AsyncVoidMethodBuilder = new("mscorlib.dll", "System.Runtime.CompilerServices", "AsyncVoidMethodBuilder", ("m_stateMachine", 8));

		public static readonly Il2CppClass TaskAwaiter = new("mscorlib.dll", "System.Runtime.CompilerServices", "TaskAwaiter`1", ("m_task", 8));

		public static readonly Il2CppClass GameObject = new("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject", ("name", 8));

		public static readonly Il2CppClass GlTF = new("UniGLTF.dll", "UniGLTF", "glTF");

		public static readonly Il2CppClass VRM10ObjectMeta = new("VRM10.dll", "UniVRM10", "VRM10ObjectMeta", ("Name", 8));

		// The builder and the awaiter lie in place, so each field is as large as its value.
		public static readonly Il2CppClass LoadStateMachine = new Il2CppClass(Sample, "", "<Load>d__3", ("<>1__state", 4), ("<>t__builder", 8), ("<>4__this", 8), ("<>u__1", 8))
			.Method(100663311, 0, MoveNext).Method(100663312, 1, SetStateMachine);

		public static readonly Il2CppClass Exporter = new Il2CppClass(Sample, "UniVRM10.RuntimeExporterSample", "VRM10RuntimeExporter", ("m_meta", 8), ("m_model", 8))
			.Method(100663305, 0, OnGUI).Method(100663306, 0, Load).Method(100663307, 1, Export).Method(100663308, 2, ExportSimple).Method(100663309, 1, OnExported).Method(100663310, 0, Ctor)
			.Nest(LoadStateMachine);

		public static readonly Il2CppClass PrivateImplementationDetails = new Il2CppClass(Sample, "", "<PrivateImplementationDetails>")
			.Static("A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C", 191).Static("DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF", 165)
			.Nest(new(Sample, "", "__StaticArrayInitTypeSize=165") { Size = Header + 165 }, new(Sample, "", "__StaticArrayInitTypeSize=191") { Size = Header + 191 });

		/// <summary>
		/// The top-level classes of the images, as the runtime lists the domain's assemblies.
		/// </summary>
		public static readonly Il2CppClass[] Classes = { SystemString, ByteArray, SystemException, AsyncVoidMethodBuilder, TaskAwaiter, GameObject, GlTF, VRM10ObjectMeta, Exporter, PrivateImplementationDetails };

		/// <summary>
		/// A zero pointer raises NullReferenceException, as IL2CPP's own checks do.
		/// </summary>
		private static IntPtr NotNull(IntPtr obj) => obj == IntPtr.Zero ? throw new NullReferenceException() : obj;

		private static IntPtr* At(Il2CppClass klass, IntPtr obj, string field) => (IntPtr*)(NotNull(obj) + klass.Field(field).Offset);

		private static void Write(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		private static IntPtr Ctor(IntPtr self, IntPtr[] args)
		{
			*At(Exporter, self, "m_meta") = New(VRM10ObjectMeta);
			return IntPtr.Zero;
		}

		private static IntPtr OnGUI(IntPtr self, IntPtr[] args)
		{
			var click = Click;
			Click = null;
			if (click == "Load")
			{
				Load(self, args);
			}
			// Export is offered only while a model is loaded.
			var model = *At(Exporter, self, "m_model");
			if (model != IntPtr.Zero && click == "Export")
			{
				Export(self, new[] { model });
			}
			return IntPtr.Zero;
		}

		/// <summary>
		/// The async method: runs a fresh state machine, which completes at once.
		/// </summary>
		private static IntPtr Load(IntPtr self, IntPtr[] args)
		{
			var stateMachine = New(LoadStateMachine);
			*(int*)At(LoadStateMachine, stateMachine, "<>1__state") = -1;
			*At(LoadStateMachine, stateMachine, "<>4__this") = self;
			return MoveNext(stateMachine + Header, args);
		}

		private static IntPtr Export(IntPtr self, IntPtr[] args)
		{
			var path = Path.Combine(DataFolder, "export.vrm");
			File.WriteAllBytes(path, Vrm(args[0], *At(Exporter, self, "m_meta")));
			Write($"exported {path}");
			return IntPtr.Zero;
		}

		private static IntPtr ExportSimple(IntPtr self, IntPtr[] args) => NewArray(Vrm(args[0], args[1]));

		/// <summary>
		/// A glTF binary of one JSON chunk, which names the root as its node and carries the meta's name.
		/// </summary>
		private static byte[] Vrm(IntPtr root, IntPtr meta)
		{
			var json = JsonSerializer.SerializeToUtf8Bytes(new
			{
				asset = new { version = "2.0" },
				nodes = new[] { new { name = ReadString(*At(GameObject, root, "name")) } },
				extensions = new { VRMC_vrm = new { meta = new { name = ReadString(*At(VRM10ObjectMeta, meta, "Name")) } } },
			});
			var glb = new byte[20 + (json.Length + 3) / 4 * 4];
			glb.AsSpan(20).Fill((byte)' ');
			json.CopyTo(glb, 20);
			"glTF"u8.CopyTo(glb);
			BinaryPrimitives.WriteInt32LittleEndian(glb.AsSpan(4), 2);
			BinaryPrimitives.WriteInt32LittleEndian(glb.AsSpan(8), glb.Length);
			BinaryPrimitives.WriteInt32LittleEndian(glb.AsSpan(12), glb.Length - 20);
			"JSON"u8.CopyTo(glb.AsSpan(16));
			return glb;
		}

		private static IntPtr OnExported(IntPtr self, IntPtr[] args)
		{
			Write($"exported glTF 0x{NotNull(args[0]):X}");
			return IntPtr.Zero;
		}

		/// <summary>
		/// Loads model.vrm into the exporter's m_model. Only state -1 does anything, and the state ends
		/// at -2; an error goes to the log, as an async void method's exception does.
		/// </summary>
		private static IntPtr MoveNext(IntPtr self, IntPtr[] args)
		{
			// Field offsets count from the object's start, so the unboxed data is read from just before it.
			var stateMachine = NotNull(self) - Header;
			var state = (int*)At(LoadStateMachine, stateMachine, "<>1__state");
			if (*state != -1)
			{
				return IntPtr.Zero;
			}
			try
			{
				var glb = File.ReadAllBytes(Path.Combine(DataFolder, "model.vrm"));
				var model = New(GameObject);
				*At(GameObject, model, "name") = NewString((string)JsonNode.Parse(glb.AsSpan(20, BitConverter.ToInt32(glb, 12)))["nodes"][0]["name"]);
				*At(Exporter, *At(LoadStateMachine, stateMachine, "<>4__this"), "m_model") = model;
			}
			catch (Exception e)
			{
				Write($"Load failed: {e.GetType().FullName}: {e.Message}");
			}
			*state = -2;
			return IntPtr.Zero;
		}

		private static IntPtr SetStateMachine(IntPtr self, IntPtr[] args)
		{
			// The builder lies in place, so it is read, like the state machine, from just before its data.
			var builder = (IntPtr)At(LoadStateMachine, NotNull(self) - Header, "<>t__builder") - Header;
			*At(AsyncVoidMethodBuilder, builder, "m_stateMachine") = args[0];
			return IntPtr.Zero;
		}
	}
}
