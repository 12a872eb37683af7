using System;
using System.Collections.Generic;
using System.Linq;
using ST.LossScenes.ApplicationBusinessRules;
using ST.LossScenes.InterfaceAdapters.ViewInterfaces;
using ST.LossScenes.InterfaceAdapters.ViewModels;

namespace ST.LossScenes.InterfaceAdapters
{
    public class LossSceneSaver
    {
        public LossSceneSaver(ISaveLossSceneTool saveLossSceneTool)
        {
            _saveLossSceneTool = saveLossSceneTool;
        }

        public ISaveLossSceneTool _saveLossSceneTool { get; set; }
        public Dictionary<Guid, LossSceneResume> _viewModels { get; set; }

        /// <summary>
        /// Call Load first; until then _viewModels is null and Save throws.
        /// </summary>
        public void Save()
        {
            _saveLossSceneTool.SaveLossScenes(_viewModels.Select(p => new LossSceneSaveViewModel(p)));
        }

        public void Load()
        {
            // ToDictionary throws on a duplicate Guid, so a save holding two records for one scene
            // fails the whole load.
            _viewModels = _saveLossSceneTool.LoadLossScene().ToDictionary(s => s.Guid, s => s.LossSceneResume);
        }
    }
}
