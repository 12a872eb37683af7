/*
 * Names the direction of a skip search; Forward is its only value.
 */
namespace ST.LossScenes.ApplicationBusinessRules
{
    public enum LossSceneDirection
    {
        Forward
    }
}
