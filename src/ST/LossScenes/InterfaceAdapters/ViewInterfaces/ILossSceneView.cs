/*
 * Wraps a native view object. Complete resolves the override of the native method on the wrapped
 * object's own class and calls it with the view model as its only argument, rethrowing any native
 * exception. CreateLossSceneResume runs only in managed code. The static constructor caches the
 * class and method pointers that Complete relies on.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using ST.LossScenes.ApplicationBusinessRules;
using ST.LossScenes.InterfaceAdapters.ViewModels;

namespace ST.LossScenes.InterfaceAdapters.ViewInterfaces {
	public class ILossSceneView : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase {
		[CallerCount(0)]
		public virtual unsafe void Complete(LossSceneViewModel viewModel) {
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = IntPtr.Zero;
			// One slot holds the view model's native pointer; Il2CppObjectBaseToPtr gives zero for
			// a null model.
			IntPtr* args = stackalloc IntPtr[1];
			*args = IL2CPP.Il2CppObjectBaseToPtr(viewModel);
			IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), ILossSceneView.NativeMethodInfoPtr_Complete_Public_Abstract_Virtual_New_Void_LossSceneViewModel_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)args, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
		}

		/// <summary>
		/// Managed only: the native contract has no such method. Makes the resume of a save record
		/// from its three flags.
		/// </summary>
		public virtual LossSceneResume CreateLossSceneResume(LossSceneSaveViewModel data) {
			// A null data throws here before any resume is built; the flags pass in the order
			// watched, played, released.
			return new LossSceneResume(data.HasBeenWatchedTillTheEnd, data.HasBeenPlayed, data.IsReleased);
		}

		static ILossSceneView() {
			Il2CppClassPointerStore<ILossSceneView>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.LossScenes.InterfaceAdapter.dll", "ST.LossScenes.InterfaceAdapters.ViewInterfaces", "ILossSceneView");
			ILossSceneView.NativeMethodInfoPtr_Complete_Public_Abstract_Virtual_New_Void_LossSceneViewModel_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ILossSceneView>.NativeClassPtr, 100663332);
		}

		public ILossSceneView(IntPtr pointer) : base(pointer) {
		}

		private static readonly IntPtr NativeMethodInfoPtr_Complete_Public_Abstract_Virtual_New_Void_LossSceneViewModel_0;
	}
}
