// Stand-in for the game's native side (the IL2CPP game that loads the library, which is not
// rebuilt): on the runtime stand-in, it registers the native classes that the wrappers look up,
// and three game classes behind the view interfaces: a save tool bound to a save file, a dead view
// and a loss scene view that report what they were given.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using UnityEngine;

namespace GameHost
{
    public static unsafe class NativeGame
    {
        private const string Assembly = "ST.LossScenes.InterfaceAdapter.dll";
        private const string ViewModels = "ST.LossScenes.InterfaceAdapters.ViewModels";
        private const string ViewInterfaces = "ST.LossScenes.InterfaceAdapters.ViewInterfaces";
        private const string SceneNames = "<SceneNames>k__BackingField", UsePrefab = "<UsePrefab>k__BackingField";
        private const string Prefab = "<Prefab>k__BackingField", Position = "<Position>k__BackingField";

        private static readonly Il2CppClass BooleanClass = new Il2CppClass("mscorlib.dll", "System", "Boolean");
        private static readonly Il2CppClass Vector3Class = new Il2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "Vector3");
        private static readonly Il2CppClass GameObjectClass = new Il2CppClass("UnityEngine.CoreModule.dll", "UnityEngine", "GameObject");
        private static readonly Il2CppClass UniTaskClass = new Il2CppClass("UniTask.dll", "Cysharp.Threading.Tasks", "UniTask");
        private static readonly Il2CppClass SaveViewModelClass = new Il2CppClass(Assembly, ViewModels, "LossSceneSaveViewModel",
            ("UniqueKey", 8), ("HasBeenWatchedTillTheEnd", 1), ("HasBeenPlayed", 1), ("IsReleased", 1));
        private static readonly Il2CppClass ViewModelClass = new Il2CppClass(Assembly, ViewModels, "LossSceneViewModel",
            (SceneNames, 8), (UsePrefab, 1), (Prefab, 8), (Position, sizeof(Vector3)));
        private static readonly Il2CppClass DeadViewInterface = new Il2CppClass(Assembly, ViewInterfaces, "IDeadView").Method(100663331, null);
        private static readonly Il2CppClass LossSceneViewInterface = new Il2CppClass(Assembly, ViewInterfaces, "ILossSceneView").Method(100663332, null);
        private static readonly Il2CppClass SaveToolInterface = new Il2CppClass(Assembly, ViewInterfaces, "ISaveLossSceneTool")
            .Method(100663333, null).Method(100663334, null);
        private static readonly ConcurrentDictionary<IntPtr, List<string>> Reports = new ConcurrentDictionary<IntPtr, List<string>>();

        private static readonly Il2CppClass DeadViewClass = new Il2CppClass("Assembly-CSharp.dll", "ST.LossScenes.Views", "DeadView")
            .Override(DeadViewInterface, 100663331, (self, args) =>
            {
                Report(self).Add("dead view shown");
                return Il2CppRuntime.New(UniTaskClass);
            });

        private static readonly Il2CppClass LossSceneViewClass = new Il2CppClass("Assembly-CSharp.dll", "ST.LossScenes.Views", "LossSceneView")
            .Override(LossSceneViewInterface, 100663332, (self, args) =>
            {
                var names = Il2CppRuntime.ListItems(Il2CppRuntime.Field<IntPtr>(args[0], SceneNames)).Select(IL2CPP.Il2CppStringToManaged);
                var position = Il2CppRuntime.Field<Vector3>(args[0], Position);
                Report(self).Add($"complete: scenes {string.Join(", ", names)}; prefab {Il2CppRuntime.Field<bool>(args[0], UsePrefab)}; "
                    + $"position {position.x} {position.y} {position.z}");
                return IntPtr.Zero;
            });

        /// <summary>The save file holds one line per record: its key and three flags.</summary>
        private static readonly Il2CppClass SaveToolClass = new Il2CppClass("Assembly-CSharp.dll", "ST.LossScenes.Views", "SaveLossSceneTool", ("savePath", 8))
            .Override(SaveToolInterface, 100663333, (self, args) =>
            {
                var path = SavePath(self);
                return Il2CppRuntime.NewList(File.Exists(path)
                    ? File.ReadLines(path).Select(line => line.Split(' ')).Select(record =>
                        NewSaveViewModel(IL2CPP.ManagedStringToIl2Cpp(record[0]), bool.Parse(record[1]), bool.Parse(record[2]), bool.Parse(record[3])))
                    : Enumerable.Empty<IntPtr>());
            })
            .Override(SaveToolInterface, 100663334, (self, args) =>
            {
                File.WriteAllLines(SavePath(self),
                    Il2CppRuntime.ListItems(args[0]).Select(record => string.Join(" ",
                        IL2CPP.Il2CppStringToManaged(Il2CppRuntime.Field<IntPtr>(record, "UniqueKey")),
                        Il2CppRuntime.Field<bool>(record, "HasBeenWatchedTillTheEnd"),
                        Il2CppRuntime.Field<bool>(record, "HasBeenPlayed"),
                        Il2CppRuntime.Field<bool>(record, "IsReleased"))));
                return IntPtr.Zero;
            });

        static NativeGame()
        {
            SaveViewModelClass
                .Method(100663324, (self, args) => SetSaveViewModel(self, *args, *(bool*)args[1], *(bool*)args[2], *(bool*)args[3]))
                .Method(100663325, (self, args) => IntPtr.Zero);
            ViewModelClass
                .Method(100663326, (self, args) =>
                {
                    Il2CppRuntime.Field<IntPtr>(self, SceneNames) = args[0];
                    Il2CppRuntime.Field<bool>(self, UsePrefab) = *(bool*)args[1];
                    Il2CppRuntime.Field<IntPtr>(self, Prefab) = args[2];
                    Il2CppRuntime.Field<Vector3>(self, Position) = *(Vector3*)args[3];
                    return IntPtr.Zero;
                })
                .Method(100663327, (self, args) => Il2CppRuntime.Field<IntPtr>(self, SceneNames))
                .Method(100663328, (self, args) => Il2CppRuntime.Box(BooleanClass, Il2CppRuntime.Field<bool>(self, UsePrefab)))
                .Method(100663329, (self, args) => Il2CppRuntime.Field<IntPtr>(self, Prefab))
                .Method(100663330, (self, args) => Il2CppRuntime.Box(Vector3Class, Il2CppRuntime.Field<Vector3>(self, Position)));
        }

        /// <summary>Registers the native classes; safe to call again, and from several threads.</summary>
        public static void Start()
        {
        }

        public static IntPtr NewSaveTool(string savePath)
        {
            var tool = Il2CppRuntime.New(SaveToolClass);
            Il2CppRuntime.Field<IntPtr>(tool, "savePath") = IL2CPP.ManagedStringToIl2Cpp(savePath);
            return tool;
        }

        public static IntPtr NewDeadView() => Il2CppRuntime.New(DeadViewClass);

        public static IntPtr NewLossSceneView() => Il2CppRuntime.New(LossSceneViewClass);

        public static IntPtr NewGameObject() => Il2CppRuntime.New(GameObjectClass);

        /// <summary>A new native view model, made by its native constructor.</summary>
        public static IntPtr NewLossSceneViewModel(IEnumerable<string> sceneNames, bool usePrefab, IntPtr prefab, Vector3 position)
        {
            var viewModel = Il2CppRuntime.New(ViewModelClass);
            var args = stackalloc IntPtr[] { Il2CppRuntime.NewList(sceneNames.Select(IL2CPP.ManagedStringToIl2Cpp)), (IntPtr)(&usePrefab), prefab, (IntPtr)(&position) };
            var exception = IntPtr.Zero;
            IL2CPP.il2cpp_runtime_invoke(ViewModelClass.Methods[100663326].Pointer, viewModel, (void**)args, ref exception);
            Il2CppException.RaiseExceptionIfNecessary(exception);
            return viewModel;
        }

        /// <summary>What the view has reported, in order.</summary>
        public static List<string> Report(IntPtr view) => Reports.GetOrAdd(view, _ => new List<string>());

        private static string SavePath(IntPtr saveTool) => IL2CPP.Il2CppStringToManaged(Il2CppRuntime.Field<IntPtr>(saveTool, "savePath"));

        private static IntPtr NewSaveViewModel(IntPtr uniqueKey, bool hasBeenWatchedTillTheEnd, bool hasBeenPlayed, bool isReleased) =>
            SetSaveViewModel(Il2CppRuntime.New(SaveViewModelClass), uniqueKey, hasBeenWatchedTillTheEnd, hasBeenPlayed, isReleased);

        private static IntPtr SetSaveViewModel(IntPtr record, IntPtr uniqueKey, bool hasBeenWatchedTillTheEnd, bool hasBeenPlayed, bool isReleased)
        {
            Il2CppRuntime.Field<IntPtr>(record, "UniqueKey") = uniqueKey;
            Il2CppRuntime.Field<bool>(record, "HasBeenWatchedTillTheEnd") = hasBeenWatchedTillTheEnd;
            Il2CppRuntime.Field<bool>(record, "HasBeenPlayed") = hasBeenPlayed;
            Il2CppRuntime.Field<bool>(record, "IsReleased") = isReleased;
            return record;
        }
    }
}
