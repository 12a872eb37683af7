using ST.LossScenes.InterfaceAdapters.ViewModels;

namespace ST.LossScenes.ApplicationBusinessRules
{
    /// <summary>
    /// One saved record, kept for the skip UI to read.
    /// </summary>
    public class DataToSearch
    {
        public DataToSearch(LossSceneSaveViewModel record)
        {
            Record = record;
        }

        public LossSceneSaveViewModel Record { get; }
    }
}
