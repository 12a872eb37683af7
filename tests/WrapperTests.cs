/*
 * Checks the wrapper classes against NativeGame's native objects. Each test builds native objects
 * through NativeGame, wraps their pointers, calls a wrapper member, then checks what the native
 * side reported or stored. Views are checked through NativeGame.Report, which lists in order the
 * strings a native view recorded. View models are read back through both the getters and the
 * backing-field properties, then written through the backing fields and read again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GameHost;
using Il2CppInterop.Runtime;
using ST.LossScenes.InterfaceAdapters.ViewInterfaces;
using ST.LossScenes.InterfaceAdapters.ViewModels;
using UnityEngine;
using Xunit;

namespace ST.LossScenes.Tests
{
    public class WrapperTests
    {
        public WrapperTests()
        {
            NativeGame.Start();
        }

        [Fact]
        public async Task DeadViewActivateRunsTheNativeDeadView()
        {
            var deadView = NativeGame.NewDeadView();

            // The UniTask awaiter always reports completion, so this await continues at once.
            await new IDeadView(deadView).Activate();

            Assert.Equal(new[] { "dead view shown" }, NativeGame.Report(deadView));
        }

        [Fact]
        public void CompleteHandsTheViewModelToTheNativeView()
        {
            var view = NativeGame.NewLossSceneView();
            // The position (1, 2, -3) appears in the report as "1 2 -3", because the floats have
            // no fractional part to print.
            var viewModel = new LossSceneViewModel(NativeGame.NewLossSceneViewModel(new[] { "Cellar", "Roof" }, true, NativeGame.NewGameObject(), new Vector3(1, 2, -3)));

            new ILossSceneView(view).Complete(viewModel);

            Assert.Equal(new[] { "complete: scenes Cellar, Roof; prefab True; position 1 2 -3" }, NativeGame.Report(view));
            // The native body fails on the null argument; il2cpp_runtime_invoke catches that and
            // returns it through its exception slot, and the test expects the wrapper to surface
            // it as Il2CppException.
            Assert.Throws<Il2CppException>(() => new ILossSceneView(view).Complete(null));
        }

        [Fact]
        public void SaveViewModelReadsBackWhatWasWritten()
        {
            var record = new LossSceneSaveViewModel("scene-1", true, false, true);
            // The parameterless constructor is expected to leave the native fields zeroed: a null
            // key and all three flags false.
            var empty = new LossSceneSaveViewModel();

            Assert.Equal(("scene-1", true, false, true), (record.UniqueKey, record.HasBeenWatchedTillTheEnd, record.HasBeenPlayed, record.IsReleased));
            Assert.Equal(((string)null, false, false, false), (empty.UniqueKey, empty.HasBeenWatchedTillTheEnd, empty.HasBeenPlayed, empty.IsReleased));
            empty.UniqueKey = "scene-2";
            empty.HasBeenWatchedTillTheEnd = true;
            empty.HasBeenPlayed = true;
            empty.IsReleased = false;
            // Changing one record must not touch the other, since each wrapper points at its own
            // native object.
            record.IsReleased = false;
            Assert.Equal(("scene-2", true, true, false), (empty.UniqueKey, empty.HasBeenWatchedTillTheEnd, empty.HasBeenPlayed, empty.IsReleased));
            Assert.Equal(("scene-1", true, false, false), (record.UniqueKey, record.HasBeenWatchedTillTheEnd, record.HasBeenPlayed, record.IsReleased));
        }

        [Fact]
        public void LossSceneViewModelReadsThroughGettersAndBackingFields()
        {
            var prefab = NativeGame.NewGameObject();
            var viewModel = new LossSceneViewModel(NativeGame.NewLossSceneViewModel(new[] { "Cellar", "Roof", "Well" }, true, prefab, new Vector3(1, 2, 3)));

            Assert.Equal(new[] { "Cellar", "Roof", "Well" }, viewModel.SceneNames.ToArray());
            Assert.True(viewModel.UsePrefab);
            // Compared by pointer, because the Prefab wrapper is not the object created here; only
            // the native GameObject it points at is the same.
            Assert.Equal(prefab, viewModel.Prefab.Pointer);
            Assert.Equal(new Vector3(1, 2, 3), viewModel.Position);
            Assert.Equal(new[] { "Cellar", "Roof", "Well" }, viewModel._SceneNames_k__BackingField.ToArray());
            Assert.True(viewModel._UsePrefab_k__BackingField);
            Assert.Equal(prefab, viewModel._Prefab_k__BackingField.Pointer);
            Assert.Equal(new Vector3(1, 2, 3), viewModel._Position_k__BackingField);

            // These setters write straight into the native fields, and the getter assertions below
            // check that the getters read the new values.
            viewModel._SceneNames_k__BackingField = new Il2CppSystem.Collections.Generic.List<string>(new[] { "Attic" });
            viewModel._UsePrefab_k__BackingField = false;
            // Null stores a zero pointer, which the Prefab getter is expected to give back as
            // null.
            viewModel._Prefab_k__BackingField = null;
            viewModel._Position_k__BackingField = new Vector3(4, 5, 6);

            Assert.Equal(new[] { "Attic" }, viewModel.SceneNames.ToArray());
            Assert.False(viewModel.UsePrefab);
            Assert.Null(viewModel.Prefab);
            Assert.Equal(new Vector3(4, 5, 6), viewModel.Position);
        }
    }
}
