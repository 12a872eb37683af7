/*
 * Lets managed code call the LoadSavedLossScene and Save methods of a native IL2CPP object; both
 * methods exchange lists of LossSceneSaveViewModel. The static constructor resolves the native
 * class pointer and both method handles once. Each call then looks up the object's own override
 * with il2cpp_object_get_virtual_method, invokes it through il2cpp_runtime_invoke, and rethrows
 * any native exception as a managed one.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
namespace ST.LossScenes.InterfaceAdapters.ViewInterfaces;

public class ISaveLossSceneTool : Il2CppObjectBase
{
    /// <summary>
    /// Set only by the static constructor, which runs before any instance call can read it.
    /// </summary>
    private static readonly IntPtr NativeMethodInfoPtr_LoadSavedLossScene_Public_Abstract_Virtual_New_List_1_LossSceneSaveViewModel_0;

    private static readonly IntPtr NativeMethodInfoPtr_Save_Public_Abstract_Virtual_New_Void_List_1_LossSceneSaveViewModel_0;

    [CallerCount(0)]
    public virtual unsafe Il2CppSystem.Collections.Generic.List<ST.LossScenes.InterfaceAdapters.ViewModels.LossSceneSaveViewModel> LoadSavedLossScene()
    {
        // Throws up front if this wrapper has no native object, before any native call is
        // attempted.
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        nint exc = default;
        nint resultPtr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_LoadSavedLossScene_Public_Abstract_Virtual_New_List_1_LossSceneSaveViewModel_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
        // Must run before reading resultPtr: a native exception leaves the return value meaningless.
        Il2CppException.RaiseExceptionIfNecessary(exc);
        Il2CppSystem.Collections.Generic.List<ST.LossScenes.InterfaceAdapters.ViewModels.LossSceneSaveViewModel> result;
        // A zero pointer means the native method returned null, so no wrapper is built.
        if (resultPtr != 0)
        {
            result = new Il2CppSystem.Collections.Generic.List<ST.LossScenes.InterfaceAdapters.ViewModels.LossSceneSaveViewModel>(resultPtr);
        }
        else
        {
            result = null;
        }
        return result;
    }

    [CallerCount(0)]
    public virtual unsafe void Save(Il2CppSystem.Collections.Generic.List<ST.LossScenes.InterfaceAdapters.ViewModels.LossSceneSaveViewModel> lossSceneSaveViewModels)
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        nint exc = default;
        // One-slot argument array on the stack that the native call reads. A null list is passed
        // as a zero pointer rather than throwing.
        nint* args = stackalloc nint[1];
        *args = IL2CPP.Il2CppObjectBaseToPtr(lossSceneSaveViewModels);
        IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_Save_Public_Abstract_Virtual_New_Void_List_1_LossSceneSaveViewModel_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, ref exc);
        // Without this check, a failure inside the native Save would go unreported.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static ISaveLossSceneTool()
    {
        // Must come first, because both method lookups below need this class pointer.
        Il2CppClassPointerStore<ISaveLossSceneTool>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.LossScenes.InterfaceAdapter.dll", "ST.LossScenes.InterfaceAdapters.ViewInterfaces", "ISaveLossSceneTool");
        NativeMethodInfoPtr_LoadSavedLossScene_Public_Abstract_Virtual_New_List_1_LossSceneSaveViewModel_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ISaveLossSceneTool>.NativeClassPtr, 100663333);
        NativeMethodInfoPtr_Save_Public_Abstract_Virtual_New_Void_List_1_LossSceneSaveViewModel_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ISaveLossSceneTool>.NativeClassPtr, 100663334);
    }

    /// <summary>
    /// Wraps an existing native object at the given pointer.
    /// </summary>
    public ISaveLossSceneTool(IntPtr pointer)
        : base(pointer)
    {
    }
}
