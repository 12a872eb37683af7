using System.Collections.Generic;
using System.Threading;
using Cysharp.Threading.Tasks;

namespace ST.LossScenes.ApplicationBusinessRules.PresenterInterfaces
{
    /// <summary>
    /// The game's skip UI; the caller of LossSceneActivator hands it in.
    /// </summary>
    public interface ISkipUIActivator
    {
        UniTask GetLossSceneToSkip(IEnumerable<DataToSearch> dataToSearches, CancellationTokenSource cancellationTokenSource, LossSceneDirection direction);
    }
}
