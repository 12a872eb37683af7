/*
 * Keeps loss scene progress flags in a dictionary keyed by Guid and moves them to and from a save
 * tool that stores keys as text. Load fills the dictionary, Save writes it back, and GetSavedData
 * reads the stored records directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ST.LossScenes.ApplicationBusinessRules;
using ST.LossScenes.ApplicationBusinessRules.GatewayInterfaces;
using ST.LossScenes.InterfaceAdapters.ViewInterfaces;
using ST.LossScenes.InterfaceAdapters.ViewModels;

namespace ST.LossScenes.InterfaceAdapters
{
    public class LossSceneSaver : ILossSceneSaver
    {
        public LossSceneSaver(ISaveLossSceneTool saveLossSceneTool)
        {
            _saveLossSceneTool = saveLossSceneTool;
        }

        public ISaveLossSceneTool _saveLossSceneTool { get; set; }
        public Dictionary<Guid, LossSceneResume> _viewModels { get; set; }

        public void Save()
        {
            // _viewModels must be set, by Load or the setter, before this runs; each entry becomes
            // one record with its Guid as a string.
            _saveLossSceneTool.Save(new Il2CppSystem.Collections.Generic.List<LossSceneSaveViewModel>(_viewModels.Select(p => new LossSceneSaveViewModel(p.Key.ToString(), p.Value.HasBeenWatchedTillTheEnd, p.Value.HasBeenPlayed, p.Value.IsReleased))));
        }

        public void Load()
        {
            // Replaces the whole dictionary; a key that is not a valid Guid makes Guid.Parse
            // throw, and a repeated key makes ToDictionary throw.
            _viewModels = _saveLossSceneTool.LoadSavedLossScene().ToDictionary(s => Guid.Parse(s.UniqueKey), s => new LossSceneResume(s.HasBeenWatchedTillTheEnd, s.HasBeenPlayed, s.IsReleased));
        }

        /// <summary>
        /// Deferred: the save tool's records are read on each enumeration.
        /// </summary>
        public IEnumerable<LossSceneSaveViewModel> GetSavedData()
        {
            foreach (var record in _saveLossSceneTool.LoadSavedLossScene())
                yield return record;
        }
    }
}
