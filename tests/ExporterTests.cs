/*
 * xUnit tests that drive the VRM10RuntimeExporter wrappers and its Load state machine against the
 * Game and Native classes, and check the results in native memory, in the data folder's files and
 * in Game.Log. Each test gets a fresh temporary directory as Game.DataFolder and an empty log, so
 * no file or log line carries over between tests. Export writes export.vrm but Load reads
 * model.vrm, so tests either move the exported file or write model.vrm through WriteModel. A
 * failure inside a native body is expected as Il2CppException, whose message starts with the
 * managed exception's full type name.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using GameAssembly;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppSystem.Runtime.CompilerServices;
using Il2CppUniGLTF;
using Il2CppUniVRM10;
using Il2CppUniVRM10.RuntimeExporterSample;
using UnityEngine;
using Xunit;
using Details = Il2Cpp._PrivateImplementationDetails_;

// The stand-in's data folder, click and log are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ExporterTests
{
	/// <summary>
	/// xUnit builds one instance per test, so every test starts in its own empty directory with no
	/// model.vrm or export.vrm.
	/// </summary>
	private readonly string dir = Directory.CreateTempSubdirectory().FullName;

	public ExporterTests()
	{
		Game.DataFolder = dir;
		Game.Log.Clear();
	}

	/// <summary>
	/// Copies through the indexer, which reads from 32 bytes past the object start: the 16-byte
	/// header, the bounds pointer, then the length.
	/// </summary>
	private static byte[] Bytes(Il2CppStructArray<byte> array) => Enumerable.Range(0, array.Length).Select(i => array[i]).ToArray();

	/// <summary>
	/// Writes the glb that Export would make for a root of this name; the fresh meta's Name field
	/// is zero, so the meta name serializes as null.
	/// </summary>
	private void WriteModel(string name) =>
		File.WriteAllBytes(Path.Combine(dir, "model.vrm"), Bytes(VRM10RuntimeExporter.ExportSimple(new GameObject(name), new VRM10ObjectMeta())));

	[Fact]
	public void ConstructorRunsTheNativeCtorButWrappingDoesNot()
	{
		// The parameterless constructor runs the native Ctor, which fills m_meta; wrapping a bare
		// allocated object skips it, so the zeroed field reads as null.
		Assert.IsType<VRM10ObjectMeta>(new VRM10RuntimeExporter().m_meta);
		Assert.Null(new VRM10RuntimeExporter(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr)).m_meta);
	}

	[Fact]
	public void FieldsReadAndWriteInPlace()
	{
		var exporter = new VRM10RuntimeExporter();
		var meta = new VRM10ObjectMeta();
		var model = new GameObject("Model");
		exporter.m_meta = meta;
		exporter.m_model = model;
		Assert.Equal(meta.Pointer, exporter.m_meta.Pointer);
		Assert.Equal(model.Pointer, exporter.m_model.Pointer);
		// Writing null stores zero in m_model at offset 24, which must leave m_meta at offset 16
		// untouched.
		exporter.m_model = null;
		Assert.Null(exporter.m_model);
		Assert.Equal(meta.Pointer, exporter.m_meta.Pointer);
	}

	[Fact]
	public void StaticBlocksReadTheirWholeNativeValue()
	{
		// Each block gets a distinct pattern of its full size, 165 and 191 bytes, so a short read
		// or a swapped block fails the equality.
		var small = Enumerable.Range(0, 165).Select(i => (byte)(i * 7 + 3)).ToArray();
		var large = Enumerable.Range(0, 191).Select(i => (byte)(255 - i)).ToArray();
		fixed (byte* p = small)
		{
			IL2CPP.il2cpp_field_static_set_value(Game.PrivateImplementationDetails.Field(nameof(Details.DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF)).Pointer, p);
		}
		fixed (byte* p = large)
		{
			IL2CPP.il2cpp_field_static_set_value(Game.PrivateImplementationDetails.Field(nameof(Details.A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C)).Pointer, p);
		}
		// ValueBytes views the returned struct as bytes, so the struct's size must also match the
		// field's size.
		Assert.Equal(small, ValueBytes(Details.DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF));
		Assert.Equal(large, ValueBytes(Details.A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C));
		// The wrapper structs numbered 0 and 1 must bind to the nested classes of sizes 165 and
		// 191, in that order.
		Assert.Equal("__StaticArrayInitTypeSize=165", GameAssembly.Record.Of<Il2CppClass>(Il2CppClassPointerStore<Details.ValueTypeNPrivateSealed0>.NativeClassPtr).Name);
		Assert.Equal("__StaticArrayInitTypeSize=191", GameAssembly.Record.Of<Il2CppClass>(Il2CppClassPointerStore<Details.ValueTypeNPrivateSealed1>.NativeClassPtr).Name);
	}

	private static byte[] ValueBytes<T>(T value) where T : unmanaged => MemoryMarshal.AsBytes(new Span<T>(ref value)).ToArray();

	[Fact]
	public void WrapperWithoutNativeObjectThrowsBeforeInvoking()
	{
		// Native.Invoke never throws, so a NullReferenceException here shows that the wrapper
		// checked for zero before invoking.
		var exporter = new VRM10RuntimeExporter(IntPtr.Zero);
		Assert.Throws<NullReferenceException>(() => exporter.Load());
		Assert.Throws<NullReferenceException>(() => exporter.m_meta);
		Assert.Throws<NullReferenceException>(() => new VRM10RuntimeExporter._Load_d__3(IntPtr.Zero).MoveNext());
	}

	[Fact]
	public void StateMachineFieldsAndBoxedCopies()
	{
		var exporter = new VRM10RuntimeExporter();
		// Allocates a LoadStateMachine object: state at offset 16, builder at 24, this at 32,
		// awaiter at 40, 48 bytes in all.
		var stateMachine = new VRM10RuntimeExporter._Load_d__3();
		stateMachine.__4__this = exporter;
		stateMachine.__1__state = -1;
		Assert.Equal(-1, stateMachine.__1__state);
		Assert.Equal(exporter.Pointer, stateMachine.__4__this.Pointer);
		CopiesInPlace(stateMachine, "<>t__builder", () => stateMachine.__t__builder);
		CopiesInPlace(stateMachine, "<>u__1", () => stateMachine.__u__1);
	}

	/// <summary>
	/// Plants 1234 in the field in place, then reads it through the getter, which must give a boxed
	/// copy: the value shows after the copy's 16-byte header, and zeroing the copy leaves the
	/// original at 1234.
	/// </summary>
	private static void CopiesInPlace(Il2CppObjectBase stateMachine, string field, Func<Il2CppObjectBase> read)
	{
		var inPlace = (IntPtr*)(stateMachine.Pointer + Game.LoadStateMachine.Field(field).Offset);
		*inPlace = 1234;
		var copy = (IntPtr*)(read().Pointer + Native.Header);
		Assert.Equal(1234, *copy);
		*copy = 0;
		Assert.Equal(1234, *inPlace);
	}

	[Fact]
	public void ExportSimpleMakesAGlbOfRootAndMeta()
	{
		var meta = new VRM10ObjectMeta { Name = "Meta" };
		var glb = Bytes(VRM10RuntimeExporter.ExportSimple(new GameObject("Root"), meta));
		// Layout checked: "glTF" at 0, version 2 at 4, total length at 8, JSON chunk length at 12,
		// JSON from byte 20.
		Assert.Equal("glTF"u8.ToArray(), glb[..4]);
		Assert.Equal(2, BitConverter.ToInt32(glb, 4));
		Assert.Equal(glb.Length, BitConverter.ToInt32(glb, 8));
		var json = JsonNode.Parse(glb.AsSpan(20, BitConverter.ToInt32(glb, 12)));
		Assert.Equal("Root", (string)json["nodes"][0]["name"]);
		Assert.Equal("Meta", (string)json["extensions"]["VRMC_vrm"]["meta"]["name"]);
		// The null root makes NotNull throw inside the native body; Invoke hands it back through
		// exc and it surfaces here as Il2CppException.
		var error = Assert.Throws<Il2CppException>(() => VRM10RuntimeExporter.ExportSimple(null, meta));
		Assert.StartsWith("System.NullReferenceException: ", error.Message);
	}

	[Fact]
	public void ExportWritesTheModelWithItsMeta()
	{
		var exporter = new VRM10RuntimeExporter();
		exporter.m_meta.Name = "Meta";
		var model = new GameObject("Model");
		exporter.Export(model);
		var path = Path.Combine(dir, "export.vrm");
		// Export must write exactly the bytes ExportSimple returns for the same model and meta.
		Assert.Equal(Bytes(VRM10RuntimeExporter.ExportSimple(model, exporter.m_meta)), File.ReadAllBytes(path));
		Assert.Contains(Game.Log, line => line.Contains(path));
	}

	[Fact]
	public void LoadReadsWhatExportWrote()
	{
		var exporter = new VRM10RuntimeExporter();
		exporter.Export(new GameObject("Model"));
		File.Move(Path.Combine(dir, "export.vrm"), Path.Combine(dir, "model.vrm"));
		exporter.Load();
		var loaded = exporter.m_model;
		Assert.Equal("Model", loaded.name);
		// With model.vrm gone, MoveNext logs the FileNotFoundException instead of throwing, and
		// m_model keeps the earlier model.
		File.Delete(Path.Combine(dir, "model.vrm"));
		exporter.Load();
		Assert.Equal(loaded.Pointer, exporter.m_model.Pointer);
		Assert.Contains(Game.Log, line => line.Contains("FileNotFoundException"));
	}

	[Fact]
	public void StateMachineSetUpByHandLoadsOnce()
	{
		WriteModel("Model");
		var exporter = new VRM10RuntimeExporter();
		// Set up the way Game's Load sets it up: this pointer and state -1, the only state
		// MoveNext acts on.
		var stateMachine = new VRM10RuntimeExporter._Load_d__3 { __4__this = exporter, __1__state = -1 };
		stateMachine.MoveNext();
		Assert.Equal(-2, stateMachine.__1__state);
		Assert.Equal("Model", exporter.m_model.name);
		// The state is now -2, so the second MoveNext does nothing and m_model stays null.
		exporter.m_model = null;
		stateMachine.MoveNext();
		Assert.Null(exporter.m_model);
		// SetStateMachine writes into the builder lying in place at offset 24; the getter's boxed
		// copy puts those 8 bytes after its header, where m_stateMachine's offset 16 points.
		stateMachine.SetStateMachine(new IAsyncStateMachine(stateMachine.Pointer));
		Assert.Equal(stateMachine.Pointer, *(IntPtr*)(stateMachine.__t__builder.Pointer + Game.AsyncVoidMethodBuilder.Field("m_stateMachine").Offset));
	}

	[Fact]
	public void OnGuiRunsTheClickedButtonItOffers()
	{
		var exporter = new VRM10RuntimeExporter();
		Game.Click = "Export";
		// No model is loaded, so Export is not offered and nothing is written; OnGUI also clears
		// Game.Click, so each click counts once.
		exporter.OnGUI();
		Assert.False(File.Exists(Path.Combine(dir, "export.vrm")));
		WriteModel("Model");
		Game.Click = "Load";
		exporter.OnGUI();
		Assert.Equal("Model", exporter.m_model.name);
		Game.Click = "Export";
		exporter.OnGUI();
		Assert.True(File.Exists(Path.Combine(dir, "export.vrm")));
	}

	[Fact]
	public void OnExportedLogsTheGltf()
	{
		var exporter = new VRM10RuntimeExporter();
		var vrm = new glTF();
		// OnExported logs the glTF pointer in hex; a null argument makes NotNull throw inside
		// Invoke, which comes back as Il2CppException.
		exporter.OnExported(vrm);
		Assert.Contains(Game.Log, line => line.Contains($"{vrm.Pointer:X}"));
		Assert.Throws<Il2CppException>(() => exporter.OnExported(null));
	}
}
