namespace ST.LossScenes.ApplicationBusinessRules
{
    /// <summary>
    /// The state of one loss scene: the three flags of its save record.
    /// </summary>
    public class LossSceneResume
    {
        public LossSceneResume(bool hasBeenWatchedTillTheEnd, bool hasBeenPlayed, bool isReleased)
        {
            HasBeenWatchedTillTheEnd = hasBeenWatchedTillTheEnd;
            HasBeenPlayed = hasBeenPlayed;
            IsReleased = isReleased;
        }

        public bool HasBeenWatchedTillTheEnd { get; }
        public bool HasBeenPlayed { get; }
        public bool IsReleased { get; }
    }
}
