/*
 * Reads saved loss-scene data, wraps each entry in a DataToSearch and hands the sequence to the
 * skip UI activator, searching in the forward direction. The constructor only stores its
 * collaborators, and Activate does all the work.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Cysharp.Threading.Tasks;
using ST.LossScenes.ApplicationBusinessRules;
using ST.LossScenes.ApplicationBusinessRules.GatewayInterfaces;
using ST.LossScenes.ApplicationBusinessRules.PresenterInterfaces;
using ST.LossScenes.InterfaceAdapters.ViewInterfaces;

namespace ST.LossScenes.InterfaceAdapters
{
    public class LossSceneActivator
    {
        public LossSceneActivator(
            LossSceneManager lossSceneManager,
            ILossSceneSaver lossSceneSaver,
            ILossSceneView lossSceneView,
            ISkipUIActivator skipUIActivator,
            IDeadView deadView)
        {
            _lossSceneManager = lossSceneManager;
            _lossSceneSaver = lossSceneSaver;
            _lossSceneView = lossSceneView;
            _skipUIActivator = skipUIActivator;
            _deadView = deadView;
        }

        private LossSceneManager _lossSceneManager;
        private ILossSceneSaver _lossSceneSaver;
        private ILossSceneView _lossSceneView;
        private ISkipUIActivator _skipUIActivator;
        private IDeadView _deadView;

        /// <summary>
        /// As an async void method, it gives callers no task to await, and control returns to them
        /// at the first await that does not complete immediately.
        /// </summary>
        public virtual async void Activate()
        {
            // GetSavedData runs now, but the per-entry work, including CreateLossSceneResume, is
            // deferred until GetLossSceneToSkip enumerates the sequence, and repeats on each
            // enumeration.
            var dataToSearches = from data in _lossSceneSaver.GetSavedData()
                select new
                {
                    data,
                    resume = _lossSceneView.CreateLossSceneResume(data)
                }
                into set
                select new DataToSearch(set.data);

            await _skipUIActivator.GetLossSceneToSkip(
                dataToSearches,
                new CancellationTokenSource(),
                LossSceneDirection.Forward);
        }
    }
}
