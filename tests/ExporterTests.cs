using System;
using System.Linq;
using System.Runtime.InteropServices;
using GameAssembly;
using Il2Cpp;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppUniVRM10;
using Il2CppUniVRM10.RuntimeExporterSample;
using UnityEngine;
using Xunit;

// The stand-in's data folder, click and log are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ExporterTests
{
	[Fact]
	public void ConstructorRunsTheNativeCtorButWrappingDoesNot()
	{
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
		exporter.m_model = null;
		Assert.Null(exporter.m_model);
		Assert.Equal(meta.Pointer, exporter.m_meta.Pointer);
	}

	[Fact]
	public void StaticBlocksReadTheirWholeNativeValue()
	{
		var small = Enumerable.Range(0, 165).Select(i => (byte)(i * 7 + 3)).ToArray();
		var large = Enumerable.Range(0, 191).Select(i => (byte)(255 - i)).ToArray();
		var holder = Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr;
		fixed (byte* p = small)
		{
			IL2CPP.il2cpp_field_static_set_value(IL2CPP.GetIl2CppField(holder, nameof(_PrivateImplementationDetails_.DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF)), p);
		}
		fixed (byte* p = large)
		{
			IL2CPP.il2cpp_field_static_set_value(IL2CPP.GetIl2CppField(holder, nameof(_PrivateImplementationDetails_.A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C)), p);
		}
		var copy = _PrivateImplementationDetails_.DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF;
		Assert.Equal(small, MemoryMarshal.AsBytes(new Span<_PrivateImplementationDetails_.ValueTypeNPrivateSealed0>(ref copy)).ToArray());
		MemoryMarshal.AsBytes(new Span<_PrivateImplementationDetails_.ValueTypeNPrivateSealed0>(ref copy)).Clear();
		copy = _PrivateImplementationDetails_.DA5024A87E3D9527B607780633DB0E5874DFFEA2A29DEBB02ED4E79A8409CFEF;
		Assert.Equal(small, MemoryMarshal.AsBytes(new Span<_PrivateImplementationDetails_.ValueTypeNPrivateSealed0>(ref copy)).ToArray());
		var other = _PrivateImplementationDetails_.A3D45BEFD4F557168500F343EBE55581B229839C2E66D8DD9F6F959D07BC980C;
		Assert.Equal(large, MemoryMarshal.AsBytes(new Span<_PrivateImplementationDetails_.ValueTypeNPrivateSealed1>(ref other)).ToArray());
		Assert.Equal("__StaticArrayInitTypeSize=165", GameAssembly.Record.Of<Il2CppClass>(Il2CppClassPointerStore<_PrivateImplementationDetails_.ValueTypeNPrivateSealed0>.NativeClassPtr).Name);
		Assert.Equal("__StaticArrayInitTypeSize=191", GameAssembly.Record.Of<Il2CppClass>(Il2CppClassPointerStore<_PrivateImplementationDetails_.ValueTypeNPrivateSealed1>.NativeClassPtr).Name);
	}

	[Fact]
	public void WrapperWithoutNativeObjectThrowsBeforeInvoking()
	{
		var exporter = new VRM10RuntimeExporter(IntPtr.Zero);
		Assert.Throws<NullReferenceException>(() => exporter.Load());
		Assert.Throws<NullReferenceException>(() => exporter.m_meta);
		Assert.Throws<NullReferenceException>(() => new VRM10RuntimeExporter._Load_d__3(IntPtr.Zero).MoveNext());
	}

	[Fact]
	public void StateMachineFieldsAndBoxedCopies()
	{
		var exporter = new VRM10RuntimeExporter();
		var stateMachine = new VRM10RuntimeExporter._Load_d__3();
		stateMachine.__4__this = exporter;
		stateMachine.__1__state = -1;
		Assert.Equal(-1, stateMachine.__1__state);
		Assert.Equal(exporter.Pointer, stateMachine.__4__this.Pointer);
		CopiesInPlace(stateMachine, "<>t__builder", () => stateMachine.__t__builder);
		CopiesInPlace(stateMachine, "<>u__1", () => stateMachine.__u__1);
	}

	private static void CopiesInPlace(Il2CppObjectBase stateMachine, string field, Func<Il2CppObjectBase> read)
	{
		var inPlace = (IntPtr*)(stateMachine.Pointer + Game.LoadStateMachine.Field(field).Offset);
		*inPlace = 1234;
		var copy = (IntPtr*)(read().Pointer + Native.Header);
		Assert.Equal(1234, *copy);
		*copy = 0;
		Assert.Equal(1234, *inPlace);
	}
}
