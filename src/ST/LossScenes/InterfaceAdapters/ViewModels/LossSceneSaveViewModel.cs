/*
 * Mirrors the native save record for one story scene, so managed code can read and write its key
 * and three flags directly in the native object's memory. The static constructor resolves the
 * native class once and caches handles to its fields and constructors. Each property then adds a
 * field's runtime offset to the object's address on every access. Instances either wrap an
 * existing native pointer or come from the parameterless constructor or the one of a key and three
 * flags, which allocate a new native object and run its native constructor.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.Runtime;

namespace ST.LossScenes.InterfaceAdapters.ViewModels;

public class LossSceneSaveViewModel : Il2CppSystem.Object
{
	/// <summary>
	/// Field handles are looked up once by name. The accessors ask the runtime for the field's
	/// offset from them on every get and set.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr_UniqueKey;

	private static readonly IntPtr NativeFieldInfoPtr_HasBeenWatchedTillTheEnd;

	private static readonly IntPtr NativeFieldInfoPtr_HasBeenPlayed;

	private static readonly IntPtr NativeFieldInfoPtr_IsReleased;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_Boolean_Boolean_Boolean_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

	static LossSceneSaveViewModel()
	{
		// The class pointer must be stored and the class initialized first, because every field
		// and method lookup below takes it as input.
		Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.LossScenes.InterfaceAdapter.dll", "ST.LossScenes.InterfaceAdapters.ViewModels", "LossSceneSaveViewModel");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr);
		LossSceneSaveViewModel.NativeFieldInfoPtr_UniqueKey = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr, "UniqueKey");
		LossSceneSaveViewModel.NativeFieldInfoPtr_HasBeenWatchedTillTheEnd = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr, "HasBeenWatchedTillTheEnd");
		LossSceneSaveViewModel.NativeFieldInfoPtr_HasBeenPlayed = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr, "HasBeenPlayed");
		LossSceneSaveViewModel.NativeFieldInfoPtr_IsReleased = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr, "IsReleased");
		LossSceneSaveViewModel.NativeMethodInfoPtr__ctor_Public_Void_String_Boolean_Boolean_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr, 100663324);
		LossSceneSaveViewModel.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr, 100663325);
	}

	[CallerCount(1864)]
	[CachedScanResults(RefRangeStart = 725, RefRangeEnd = 2589, XrefRangeStart = 725, XrefRangeEnd = 2589, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
	public unsafe LossSceneSaveViewModel() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr))
	{
		IntPtr exc = default(IntPtr);
		// Runs the native parameterless constructor on the object allocated in the base call. It
		// takes no arguments, so the argument pointer is null, and any native exception comes back
		// through exc.
		IL2CPP.il2cpp_runtime_invoke(LossSceneSaveViewModel.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
		// Turns a non-zero exception pointer into a thrown managed exception, so a failed native
		// constructor doesn't return quietly.
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(0)]
	public unsafe LossSceneSaveViewModel(string uniqueKey, bool hasBeenWatchedTillTheEnd, bool hasBeenPlayed, bool isReleased) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<LossSceneSaveViewModel>.NativeClassPtr))
	{
		// Four argument slots: the native string's pointer, then the address of each bool.
		IntPtr* args = stackalloc IntPtr[4];
		*args = IL2CPP.ManagedStringToIl2Cpp(uniqueKey);
		args[1] = (IntPtr)(&hasBeenWatchedTillTheEnd);
		args[2] = (IntPtr)(&hasBeenPlayed);
		args[3] = (IntPtr)(&isReleased);
		IntPtr exc = default(IntPtr);
		IL2CPP.il2cpp_runtime_invoke(LossSceneSaveViewModel.NativeMethodInfoPtr__ctor_Public_Void_String_Boolean_Boolean_Boolean_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	/// <summary>
	/// Wraps an existing native object without allocating or running any constructor. The
	/// allocating constructors also pass through here.
	/// </summary>
	public LossSceneSaveViewModel(IntPtr pointer) : base(pointer)
	{
	}

	public unsafe string UniqueKey
	{
		get
		{
			IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_UniqueKey));
			return IL2CPP.Il2CppStringToManaged(*(IntPtr*)fieldPtr);
		}
		set
		{
			IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The new string goes through the garbage collector's write barrier because the field
			// holds a managed reference. The bool setters below store a single byte directly and
			// need no barrier.
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_UniqueKey)), IL2CPP.ManagedStringToIl2Cpp(value));
		}
	}

	public unsafe bool HasBeenWatchedTillTheEnd
	{
		get
		{
			IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_HasBeenWatchedTillTheEnd));
			// Reads the byte at the field's offset straight from native memory, so changes made by
			// game code show up at once.
			return *(bool*)fieldPtr;
		}
		set
		{
			*(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_HasBeenWatchedTillTheEnd)) = value;
		}
	}

	public unsafe bool HasBeenPlayed
	{
		get
		{
			IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_HasBeenPlayed));
			return *(bool*)fieldPtr;
		}
		set
		{
			*(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_HasBeenPlayed)) = value;
		}
	}

	public unsafe bool IsReleased
	{
		get
		{
			IntPtr fieldPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_IsReleased));
			return *(bool*)fieldPtr;
		}
		set
		{
			*(bool*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(LossSceneSaveViewModel.NativeFieldInfoPtr_IsReleased)) = value;
		}
	}
}
