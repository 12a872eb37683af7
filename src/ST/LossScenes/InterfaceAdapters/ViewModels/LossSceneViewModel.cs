/*
 * Exposes a native view model that carries a list of scene names, a prefab flag, a prefab object
 * and a position, each readable in two ways. The public properties call the native getters through
 * il2cpp_runtime_invoke. The backing-field properties read and write the native object's memory at
 * offsets found from field metadata. The static constructor resolves the class, its fields and its
 * getter methods, and the language runs it before any of these accessors. Reference results come
 * back as new wrappers around the native pointer, or as null when the pointer is zero.
 */
using System;
using System.Collections.Generic;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using UnityEngine;

namespace ST.LossScenes.InterfaceAdapters.ViewModels {
	public class LossSceneViewModel : Il2CppSystem.Object {
		/// <summary>
		/// Each read builds a fresh wrapper, so two reads give two managed objects over the same
		/// native list when the native getter returns the same one.
		/// </summary>
		public unsafe Il2CppSystem.Collections.Generic.List<string> SceneNames
		{
			[CallerCount(47)]
			[CachedScanResults(RefRangeStart = 23339, RefRangeEnd = 23386, XrefRangeStart = 23339, XrefRangeEnd = 23386, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = IntPtr.Zero;
				// Calls the native getter rather than reading the backing field, so any logic in
				// the native getter still runs; a native exception comes back through exc
				// instead of being thrown.
				IntPtr resultPtr = IL2CPP.il2cpp_runtime_invoke(LossSceneViewModel.NativeMethodInfoPtr_get_SceneNames_Public_get_List_1_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
				// Must run before the result is used: when the native call faults, resultPtr is not a
				// valid object.
				Il2CppException.RaiseExceptionIfNecessary(exc);
				Il2CppSystem.Collections.Generic.List<string> result;
				// A zero pointer is the native null, so the property returns null rather than a
				// wrapper around nothing.
				if (resultPtr == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					result = new Il2CppSystem.Collections.Generic.List<string>(resultPtr);
				}
				return result;
			}
		}

		/// <summary>
		/// Reads through the native getter like SceneNames, but returns a bool, which cannot be
		/// null.
		/// </summary>
		public unsafe bool UsePrefab
		{
			[CallerCount(1)]
			[CachedScanResults(RefRangeStart = 26396, RefRangeEnd = 26397, XrefRangeStart = 26396, XrefRangeEnd = 26397, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = IntPtr.Zero;
				IntPtr resultPtr = IL2CPP.il2cpp_runtime_invoke(LossSceneViewModel.NativeMethodInfoPtr_get_UsePrefab_Public_get_Boolean_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// The native call returns a boxed bool, so the value is read out of the box; resultPtr
				// must not be zero here.
				return *(bool*)IL2CPP.il2cpp_object_unbox(resultPtr);
			}
		}

		/// <summary>
		/// Same path as SceneNames: native getter, exception check, then null for a zero pointer or
		/// a new GameObject wrapper otherwise.
		/// </summary>
		public unsafe GameObject Prefab
		{
			[CallerCount(8)]
			[CachedScanResults(RefRangeStart = 25516, RefRangeEnd = 25524, XrefRangeStart = 25516, XrefRangeEnd = 25524, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = IntPtr.Zero;
				IntPtr resultPtr = IL2CPP.il2cpp_runtime_invoke(LossSceneViewModel.NativeMethodInfoPtr_get_Prefab_Public_get_GameObject_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				GameObject result;
				if (resultPtr == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					result = new GameObject(resultPtr);
				}
				return result;
			}
		}

		public unsafe Vector3 Position
		{
			[CallerCount(0)]
			get
			{
				IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IntPtr exc = IntPtr.Zero;
				IntPtr resultPtr = IL2CPP.il2cpp_runtime_invoke(LossSceneViewModel.NativeMethodInfoPtr_get_Position_Public_get_Vector3_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
				Il2CppException.RaiseExceptionIfNecessary(exc);
				// Vector3 is a value type, so the unboxed value is copied out and later changes to
				// the returned copy do not reach the native object.
				return *(Vector3*)IL2CPP.il2cpp_object_unbox(resultPtr);
			}
		}

		static LossSceneViewModel()
		{
			Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.LossScenes.InterfaceAdapter.dll", "ST.LossScenes.InterfaceAdapters.ViewModels", "LossSceneViewModel");
			// Runs the native class's static initialisation before the field and method lookups
			// below.
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr);
			// Backing fields are found by their native names; these pointers give the offsets the
			// field properties use.
			LossSceneViewModel.NativeFieldInfoPtr__SceneNames_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, "<SceneNames>k__BackingField");
			LossSceneViewModel.NativeFieldInfoPtr__UsePrefab_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, "<UsePrefab>k__BackingField");
			LossSceneViewModel.NativeFieldInfoPtr__Prefab_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, "<Prefab>k__BackingField");
			LossSceneViewModel.NativeFieldInfoPtr__Position_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, "<Position>k__BackingField");
			LossSceneViewModel.NativeMethodInfoPtr__ctor_Public_Void_List_1_String_Boolean_GameObject_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, 100663326);
			LossSceneViewModel.NativeMethodInfoPtr_get_SceneNames_Public_get_List_1_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, 100663327);
			LossSceneViewModel.NativeMethodInfoPtr_get_UsePrefab_Public_get_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, 100663328);
			LossSceneViewModel.NativeMethodInfoPtr_get_Prefab_Public_get_GameObject_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, 100663329);
			LossSceneViewModel.NativeMethodInfoPtr_get_Position_Public_get_Vector3_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneViewModel>.NativeClassPtr, 100663330);
		}

		/// <summary>
		/// Wraps an existing native object at this pointer; it does not create or initialise one.
		/// </summary>
		public LossSceneViewModel(IntPtr pointer) : base(pointer)
		{
		}

		/// <summary>
		/// Reads and writes the backing field directly, bypassing the native getter and any logic
		/// it has.
		/// </summary>
		public unsafe Il2CppSystem.Collections.Generic.List<string> _SceneNames_k__BackingField
		{
			get
			{
				// The field address is the object's native address plus the field offset; with an
				// object at 0x1000 and an offset of 0x10, the list pointer is read from 0x1010.
				IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__SceneNames_k__BackingField));
				IntPtr resultPtr = *(IntPtr*)fieldPtr;
				Il2CppSystem.Collections.Generic.List<string> result;
				if (resultPtr == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					result = new Il2CppSystem.Collections.Generic.List<string>(resultPtr);
				}
				return result;
			}
			set
			{
				IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				// References are stored through the GC write barrier so the collector sees the new
				// reference; a null value stores a zero pointer.
				IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__SceneNames_k__BackingField)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe bool _UsePrefab_k__BackingField
		{
			get
			{
				IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__UsePrefab_k__BackingField));
				// A value type is read straight from the field with no unboxing, unlike the
				// UsePrefab getter.
				return *(bool*)fieldPtr;
			}
			// A plain memory write is enough here because a bool holds no reference for the
			// collector to track.
			set
			{
				*(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__UsePrefab_k__BackingField)) = value;
			}
		}

		public unsafe GameObject _Prefab_k__BackingField
		{
			get
			{
				IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__Prefab_k__BackingField));
				IntPtr resultPtr = *(IntPtr*)fieldPtr;
				GameObject result;
				if (resultPtr == IntPtr.Zero)
				{
					result = null;
				}
				else
				{
					result = new GameObject(resultPtr);
				}
				return result;
			}
			// As with SceneNames, the store goes through the write barrier; assigning null clears
			// the field to zero.
			set
			{
				IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
				IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__Prefab_k__BackingField)), IL2CPP.Il2CppObjectBaseToPtr(value));
			}
		}

		public unsafe Vector3 _Position_k__BackingField
		{
			get
			{
				IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__Position_k__BackingField));
				// Returns a copy of the three floats; changing it does not change the field until
				// it is set back.
				return *(Vector3*)fieldPtr;
			}
			// Writes all three components in one struct store without a write barrier, since
			// Vector3 holds no references.
			set
			{
				*(Vector3*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneViewModel.NativeFieldInfoPtr__Position_k__BackingField)) = value;
			}
		}

		/// <summary>
		/// Field info pointers filled once by the static constructor; they stay readonly after
		/// that.
		/// </summary>
		private static readonly IntPtr NativeFieldInfoPtr__SceneNames_k__BackingField;

		private static readonly IntPtr NativeFieldInfoPtr__UsePrefab_k__BackingField;

		private static readonly IntPtr NativeFieldInfoPtr__Prefab_k__BackingField;

		private static readonly IntPtr NativeFieldInfoPtr__Position_k__BackingField;

		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_List_1_String_Boolean_GameObject_Vector3_0;

		/// <summary>
		/// Method info pointers for the native getters, each looked up by metadata token in the
		/// static constructor.
		/// </summary>
		private static readonly IntPtr NativeMethodInfoPtr_get_SceneNames_Public_get_List_1_String_0;

		private static readonly IntPtr NativeMethodInfoPtr_get_UsePrefab_Public_get_Boolean_0;

		private static readonly IntPtr NativeMethodInfoPtr_get_Prefab_Public_get_GameObject_0;

		private static readonly IntPtr NativeMethodInfoPtr_get_Position_Public_get_Vector3_0;
	}
}
