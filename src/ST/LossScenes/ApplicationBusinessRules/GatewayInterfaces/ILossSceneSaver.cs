/*
 * Declares how saved loss scene records are read back as save view models.
 */
using System.Collections.Generic;
using ST.LossScenes.InterfaceAdapters.ViewModels;

namespace ST.LossScenes.ApplicationBusinessRules.GatewayInterfaces
{
    public interface ILossSceneSaver
    {
        IEnumerable<LossSceneSaveViewModel> GetSavedData();
    }
}
