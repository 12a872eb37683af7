/*
 * Runs the loss scene saver and activator against NativeGame's save tool and views. Each test has
 * its own temporary save file and two new guids, because the field initializers run again for
 * every test instance. NewSaver binds a saver to that file and loads it. SaveTwoScenes adds two
 * resumes to a freshly loaded saver and writes them, so the file then holds two lines in the order
 * they were added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using GameHost;
using ST.LossScenes.ApplicationBusinessRules;
using ST.LossScenes.ApplicationBusinessRules.PresenterInterfaces;
using ST.LossScenes.InterfaceAdapters;
using ST.LossScenes.InterfaceAdapters.ViewInterfaces;
using Xunit;

namespace ST.LossScenes.Tests
{
    public class LossSceneTests
    {
        /// <summary>
        /// The file does not exist until the first Save; until then NewSaver loads nothing, because
        /// the native save tool returns an empty list for a missing file.
        /// </summary>
        private readonly string _saveFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".save");
        private readonly Guid _first = Guid.NewGuid(), _second = Guid.NewGuid();

        public LossSceneTests()
        {
            NativeGame.Start();
        }

        private LossSceneSaver NewSaver()
        {
            var saver = new LossSceneSaver(new ISaveLossSceneTool(NativeGame.NewSaveTool(_saveFile)));
            saver.Load();
            return saver;
        }

        private LossSceneSaver SaveTwoScenes()
        {
            var saver = NewSaver();
            // Add throws on a key that is already present, so this relies on the freshly loaded
            // file not yet holding these guids.
            saver._viewModels.Add(_first, new LossSceneResume(true, false, true));
            saver._viewModels.Add(_second, new LossSceneResume(false, true, false));
            saver.Save();
            return saver;
        }

        [Fact]
        public void SaveWritesEachSceneAsANativeRecord()
        {
            SaveTwoScenes();

            Assert.Equal(new[] { $"{_first} True False True", $"{_second} False True False" }, File.ReadAllLines(_saveFile));
        }

        [Fact]
        public void LoadReadsTheSavedScenesBack()
        {
            SaveTwoScenes();

            var loaded = NewSaver()._viewModels.ToDictionary(p => p.Key, p => (p.Value.HasBeenWatchedTillTheEnd, p.Value.HasBeenPlayed, p.Value.IsReleased));

            Assert.Equal(new Dictionary<Guid, (bool, bool, bool)> { [_first] = (true, false, true), [_second] = (false, true, false) }, loaded);
        }

        [Fact]
        public void ActivateHandsTheSkipUIOneDataToSearchPerSavedRecord()
        {
            var saver = NewSaver();
            var skipUI = new RecordingSkipUI();
            new LossSceneActivator(new LossSceneManager(), saver, new ILossSceneView(NativeGame.NewLossSceneView()), skipUI, new IDeadView(NativeGame.NewDeadView())).Activate();
            // Activate runs before the records are written, yet the assertions expect both
            // records. The test therefore expects the sequence handed to the skip UI to be read
            // when it is enumerated, not when Activate runs.
            SaveTwoScenes();

            Assert.Equal(LossSceneDirection.Forward, skipUI.Direction);
            Assert.NotNull(skipUI.CancellationTokenSource);
            Assert.Equal(new[] { _first.ToString(), _second.ToString() }, skipUI.DataToSearches.Select(d => d.Record.UniqueKey));
            // True for _first and false for _second, matching the IsReleased flags passed in
            // SaveTwoScenes.
            Assert.Equal(new[] { true, false }, skipUI.DataToSearches.Select(d => d.Record.IsReleased));
        }

        [Fact]
        public void SaveBeforeLoadAndLoadOfADuplicateSceneThrow()
        {
            // The test expects a saver that was never loaded to throw ArgumentNullException on
            // Save.
            Assert.Throws<ArgumentNullException>(() => new LossSceneSaver(new ISaveLossSceneTool(NativeGame.NewSaveTool(_saveFile))).Save());

            // Two lines with the same key; loading them is expected to throw ArgumentException.
            File.WriteAllLines(_saveFile, new[] { $"{_first} True False True", $"{_first} False False False" });
            Assert.Throws<ArgumentException>(() => NewSaver());
        }

        /// <summary>
        /// Stores its arguments without enumerating them and returns an already completed UniTask,
        /// so the assertions read the sequence later.
        /// </summary>
        private class RecordingSkipUI : ISkipUIActivator
        {
            public IEnumerable<DataToSearch> DataToSearches;
            public CancellationTokenSource CancellationTokenSource;
            public LossSceneDirection? Direction;

            public UniTask GetLossSceneToSkip(IEnumerable<DataToSearch> dataToSearches, CancellationTokenSource cancellationTokenSource, LossSceneDirection direction)
            {
                DataToSearches = dataToSearches;
                CancellationTokenSource = cancellationTokenSource;
                Direction = direction;
                return default;
            }
        }
    }
}
