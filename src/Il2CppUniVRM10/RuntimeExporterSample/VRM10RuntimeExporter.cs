/*
 * Exposes a native IL2CPP MonoBehaviour and its nested Load state machine to managed code, routing
 * every method call and field access through the IL2CPP runtime API. The static constructor
 * resolves the native class, runs its class initialization and caches field and method info
 * pointers, and every later member depends on those cached pointers. Each method packs its
 * arguments as native pointers into a stack array, invokes the native method through
 * il2cpp_runtime_invoke and rethrows any native exception. Each property reads or writes the
 * native object's memory at the field's offset. The nested _Load_d__3 wraps a boxed native struct
 * in the same way.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using Il2CppSystem.Runtime.CompilerServices;
using Il2CppUniGLTF;
using UnityEngine;

namespace Il2CppUniVRM10.RuntimeExporterSample
{
	public class VRM10RuntimeExporter : MonoBehaviour
	{
		static VRM10RuntimeExporter()
		{
			// The class is looked up by assembly file name, namespace and class name. Every
			// pointer cached below is found through this class pointer, so it is set first.
			Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr = IL2CPP.GetIl2CppClass("VRM10.Samples.VRM10RuntimeExporter.dll", "UniVRM10.RuntimeExporterSample", "VRM10RuntimeExporter");
			// Runs the native class's static initialization before any of its fields or methods
			// are reached through this wrapper.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr);
			// Only field info pointers are cached; the properties fetch the byte offset from them
			// on each access.
			VRM10RuntimeExporter.NativeFieldInfoPtr_m_meta = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, "m_meta");
			VRM10RuntimeExporter.NativeFieldInfoPtr_m_model = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, "m_model");
			// Methods are resolved by metadata token rather than by name, so each number must
			// match that method's token in the native assembly's metadata.
			VRM10RuntimeExporter.NativeMethodInfoPtr_OnGUI_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, 100663305);
			VRM10RuntimeExporter.NativeMethodInfoPtr_Load_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, 100663306);
			VRM10RuntimeExporter.NativeMethodInfoPtr_Export_Private_Void_GameObject_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, 100663307);
			VRM10RuntimeExporter.NativeMethodInfoPtr_ExportSimple_Private_Static_Il2CppStructArray_1_Byte_GameObject_VRM10ObjectMeta_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, 100663308);
			VRM10RuntimeExporter.NativeMethodInfoPtr_OnExported_Private_Void_glTF_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, 100663309);
			VRM10RuntimeExporter.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, 100663310);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1015818, XrefRangeEnd = 1015864, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe void OnGUI()
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// intPtr receives a native exception pointer and stays zero on success. A null
			// argument array works here because OnGUI takes no parameters.
			IntPtr intPtr = default;
			IntPtr* ptr = null;
			IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter.NativeMethodInfoPtr_OnGUI_Private_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
			// Turns a non-zero native exception pointer into a managed exception thrown at this
			// point.
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1015864, XrefRangeEnd = 1015870, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe void Load()
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr intPtr = default;
			IntPtr* ptr = null;
			IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter.NativeMethodInfoPtr_Load_Private_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1015870, XrefRangeEnd = 1015891, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe void Export(GameObject model)
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr intPtr = default;
			// The array has one slot per parameter, and the native side reads the arguments from
			// it in declaration order.
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.Il2CppObjectBaseToPtr(model);
			// The wrapper's native pointer is the target object. Exceptions come back through
			// intPtr instead of crossing the native boundary as a throw.
			IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter.NativeMethodInfoPtr_Export_Private_Void_GameObject_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
		}

		[CallerCount(2)]
		[CachedScanResults(RefRangeStart = 1015926, RefRangeEnd = 1015928, XrefRangeStart = 1015891, XrefRangeEnd = 1015926, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe static Il2CppStructArray<byte> ExportSimple(GameObject root, VRM10ObjectMeta meta)
		{
			IntPtr intPtr = default;
			// Two slots, root first and then meta, matching the order of the native parameters.
			IntPtr* ptr = stackalloc IntPtr[2];
			*ptr = IL2CPP.Il2CppObjectBaseToPtr(root);
			ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(meta);
			// A static method has no target object, so IntPtr.Zero is passed. The return value is
			// the native pointer of the resulting byte array.
			IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter.NativeMethodInfoPtr_ExportSimple_Private_Static_Il2CppStructArray_1_Byte_GameObject_VRM10ObjectMeta_0, IntPtr.Zero, (void**)ptr, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
			Il2CppStructArray<byte> il2CppStructArray;
			// A zero result means the native method returned null. Otherwise Il2CppObjectPool.Get
			// supplies a managed Il2CppStructArray<byte> that wraps the native array.
			if (intPtr2 == IntPtr.Zero)
			{
				il2CppStructArray = null;
			}
			else
			{
				il2CppStructArray = Il2CppObjectPool.Get<Il2CppStructArray<byte>>(intPtr2);
			}
			return il2CppStructArray;
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1015928, XrefRangeEnd = 1015937, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe void OnExported(glTF vrm)
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr intPtr = default;
			// The glTF argument goes through the same one-slot array as in Export.
			IntPtr* ptr = stackalloc IntPtr[1];
			*ptr = IL2CPP.Il2CppObjectBaseToPtr(vrm);
			IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter.NativeMethodInfoPtr_OnExported_Private_Void_glTF_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
		}

		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1015937, XrefRangeEnd = 1015943, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
		public unsafe VRM10RuntimeExporter()
			: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr))
		{
			// The chained constructor has already allocated the native object with
			// il2cpp_object_new. This invoke then runs the native constructor body on it, which
			// the allocation alone does not do.
			IntPtr intPtr = default;
			IntPtr* ptr = null;
			IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
			Il2CppException.RaiseExceptionIfNecessary(intPtr);
		}

		/// <summary>
		/// Wraps a native object that already exists. Unlike the parameterless constructor, this
		/// one runs no native constructor.
		/// </summary>
		public VRM10RuntimeExporter(IntPtr pointer)
			: base(pointer)
		{
		}

		public unsafe VRM10ObjectMeta m_meta
		{
			get
			{
				// The field's address is the native object pointer plus the field's byte offset,
				// and the object pointer stored there is read directly.
				IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter.NativeFieldInfoPtr_m_meta));
				IntPtr intPtr2 = *(IntPtr*)fieldPtr.ToPointer();
				VRM10ObjectMeta vrm10ObjectMeta;
				// A zero pointer maps to null. Otherwise the object pool gives the managed wrapper
				// for that native VRM10ObjectMeta.
				if (intPtr2 == IntPtr.Zero)
				{
					vrm10ObjectMeta = null;
				}
				else
				{
					vrm10ObjectMeta = Il2CppObjectPool.Get<VRM10ObjectMeta>(intPtr2);
				}
				return vrm10ObjectMeta;
			}
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// The store goes through il2cpp_gc_wbarrier_set_field instead of a raw pointer
				// write, so the garbage collector's write barrier records the new reference.
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, new IntPtr((byte*)intPtr.ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter.NativeFieldInfoPtr_m_meta)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe GameObject m_model
		{
			get
			{
				// Uses the same offset read and null mapping as m_meta, here for the GameObject
				// reference.
				IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter.NativeFieldInfoPtr_m_model));
				IntPtr intPtr2 = *(IntPtr*)fieldPtr.ToPointer();
				GameObject gameObject;
				if (intPtr2 == IntPtr.Zero)
				{
					gameObject = null;
				}
				else
				{
					gameObject = Il2CppObjectPool.Get<GameObject>(intPtr2);
				}
				return gameObject;
			}
			set
			{
				IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// Written through the GC write barrier, like m_meta.
				IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, new IntPtr((byte*)intPtr.ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter.NativeFieldInfoPtr_m_model)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		/// <summary>
		/// Field info pointers that the properties above read offsets from. The static constructor
		/// sets each of them once.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr_m_meta;

		private static readonly IntPtr NativeFieldInfoPtr_m_model;

		/// <summary>
		/// Method info pointers that the matching wrapper methods pass to il2cpp_runtime_invoke.
		/// </summary>
		private static readonly IntPtr NativeMethodInfoPtr_OnGUI_Private_Void_0;

		private static readonly IntPtr NativeMethodInfoPtr_Load_Private_Void_0;

		private static readonly IntPtr NativeMethodInfoPtr_Export_Private_Void_GameObject_0;

		private static readonly IntPtr NativeMethodInfoPtr_ExportSimple_Private_Static_Il2CppStructArray_1_Byte_GameObject_VRM10ObjectMeta_0;

		private static readonly IntPtr NativeMethodInfoPtr_OnExported_Private_Void_glTF_0;

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

		/// <summary>
		/// Wraps a native struct with state, builder, owner and awaiter fields. As an
		/// Il2CppSystem.ValueType it is held as a boxed object, so field access goes through the
		/// box and method calls go through its unboxed data.
		/// </summary>
		[ObfuscatedName("UniVRM10.RuntimeExporterSample.VRM10RuntimeExporter+<Load>d__3")]
		public sealed class _Load_d__3 : Il2CppSystem.ValueType
		{
			static _Load_d__3()
			{
				// Found as a nested type of the outer class, so it depends on the outer class
				// pointer already being set.
				Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr = IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<VRM10RuntimeExporter>.NativeClassPtr, "<Load>d__3");
				IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr);
				// Field names are looked up exactly as they appear in the native metadata, angle
				// brackets included.
				VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___1__state = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr, "<>1__state");
				VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___t__builder = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr, "<>t__builder");
				VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___4__this = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr, "<>4__this");
				VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___u__1 = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr, "<>u__1");
				VRM10RuntimeExporter._Load_d__3.NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr, 100663311);
				VRM10RuntimeExporter._Load_d__3.NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr, 100663312);
			}

			/// <summary>
			/// A plain int, read and written in place at its offset inside the boxed object.
			/// </summary>
			public unsafe int __1__state
			{
				get
				{
					IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___1__state));
					return *(int*)fieldPtr.ToPointer();
				}
				set
				{
					IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___1__state));
					*(int*)fieldPtr.ToPointer() = value;
				}
			}

			public unsafe AsyncVoidMethodBuilder __t__builder
			{
				get
				{
					// The builder is a struct, so the getter boxes the bytes at its address into a
					// new object. There is no setter, and changes made to the returned value do
					// not reach this field.
					IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___t__builder));
					return new AsyncVoidMethodBuilder(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<AsyncVoidMethodBuilder>.NativeClassPtr, fieldPtr));
				}
			}

			public unsafe VRM10RuntimeExporter __4__this
			{
				get
				{
					// Uses the same pointer read and null mapping as the outer m_meta property,
					// here for the owning exporter.
					IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___4__this));
					IntPtr intPtr2 = *(IntPtr*)fieldPtr.ToPointer();
					VRM10RuntimeExporter vrm10RuntimeExporter;
					if (intPtr2 == IntPtr.Zero)
					{
						vrm10RuntimeExporter = null;
					}
					else
					{
						vrm10RuntimeExporter = Il2CppObjectPool.Get<VRM10RuntimeExporter>(intPtr2);
					}
					return vrm10RuntimeExporter;
				}
				set
				{
					IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
					// Written through the GC write barrier because the field holds an object
					// reference.
					IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, new IntPtr((byte*)intPtr.ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___4__this)), IL2CPP.Il2CppObjectBaseToPtr(value));
				}
			}

			public unsafe TaskAwaiter<Vrm10Instance> __u__1
			{
				get
				{
					// Boxed like the builder, so the returned awaiter is a separate object from
					// the one stored in the struct.
					IntPtr fieldPtr = new IntPtr((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this).ToPointer() + IL2CPP.il2cpp_field_get_offset(VRM10RuntimeExporter._Load_d__3.NativeFieldInfoPtr___u__1));
					return new TaskAwaiter<Vrm10Instance>(IL2CPP.il2cpp_value_box(Il2CppClassPointerStore<TaskAwaiter<Vrm10Instance>>.NativeClassPtr, fieldPtr));
				}
			}

			[CallerCount(0)]
			[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 1015775, XrefRangeEnd = 1015818, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			public unsafe void MoveNext()
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr intPtr = default;
				IntPtr* ptr = null;
				// Instance methods of a value type take a pointer to the struct's data, so the box
				// is unboxed to get that pointer. The native MoveNext then updates the boxed
				// fields in place.
				IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter._Load_d__3.NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)ptr, ref intPtr);
				Il2CppException.RaiseExceptionIfNecessary(intPtr);
			}

			[CallerCount(0)]
			[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			public unsafe void SetStateMachine(IAsyncStateMachine stateMachine)
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr intPtr = default;
				IntPtr* ptr = stackalloc IntPtr[1];
				*ptr = IL2CPP.Il2CppObjectBaseToPtr(stateMachine);
				// Uses the same unboxed target as MoveNext, with the state machine passed in the
				// single argument slot.
				IL2CPP.il2cpp_runtime_invoke(VRM10RuntimeExporter._Load_d__3.NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0, IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)), (void**)ptr, ref intPtr);
				Il2CppException.RaiseExceptionIfNecessary(intPtr);
			}

			/// <summary>
			/// Wraps an existing boxed native struct.
			/// </summary>
			public _Load_d__3(IntPtr pointer)
				: base(pointer)
			{
			}

			/// <summary>
			/// Allocates a new boxed instance of the native struct. No native method runs on it, so
			/// its fields start as the allocation leaves them.
			/// </summary>
			public _Load_d__3()
				: base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<VRM10RuntimeExporter._Load_d__3>.NativeClassPtr))
			{
			}

			/// <summary>
			/// Info pointers for the four struct fields and two methods, each set by the nested
			/// static constructor.
			/// </summary>
			private static readonly IntPtr NativeFieldInfoPtr___1__state;

			private static readonly IntPtr NativeFieldInfoPtr___t__builder;

			private static readonly IntPtr NativeFieldInfoPtr___4__this;

			private static readonly IntPtr NativeFieldInfoPtr___u__1;

			private static readonly IntPtr NativeMethodInfoPtr_MoveNext_Private_Virtual_Final_New_Void_0;

			private static readonly IntPtr NativeMethodInfoPtr_SetStateMachine_Private_Virtual_Final_New_Void_IAsyncStateMachine_0;
		}
	}
}
