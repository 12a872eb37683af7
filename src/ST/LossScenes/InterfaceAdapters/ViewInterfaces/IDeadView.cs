/*
 * Wraps a native view object so managed code can call its Activate method. The static constructor
 * looks up the native class and method once. Each Activate call then resolves the override on the
 * object's own native class, invokes it, rethrows any native exception and wraps the returned
 * pointer.
 */
using System;
using Cysharp.Threading.Tasks;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace ST.LossScenes.InterfaceAdapters.ViewInterfaces {
	public class IDeadView : Il2CppObjectBase {
		[CallerCount(0)]
		public virtual unsafe UniTask Activate() {
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = IntPtr.Zero;
			// No arguments are passed, so the argument array is null.
			IntPtr resultPtr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), IDeadView.NativeMethodInfoPtr_Activate_Public_Abstract_Virtual_New_UniTask_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return new UniTask(resultPtr);
		}

		static IDeadView() {
			Il2CppClassPointerStore<IDeadView>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.LossScenes.InterfaceAdapter.dll", "ST.LossScenes.InterfaceAdapters.ViewInterfaces", "IDeadView");
			IDeadView.NativeMethodInfoPtr_Activate_Public_Abstract_Virtual_New_UniTask_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IDeadView>.NativeClassPtr, 100663331);
		}

		public IDeadView(IntPtr pointer) : base(pointer) {
		}

		private static readonly IntPtr NativeMethodInfoPtr_Activate_Public_Abstract_Virtual_New_UniTask_0;
	}
}
