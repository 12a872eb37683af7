/*
 * Declares a class with no members, so its instances carry no state.
 */
namespace ST.LossScenes.ApplicationBusinessRules
{
    public class LossSceneManager
    {
    }
}
