/*
 * Two tutorial states: GamePlay is 0 and Done is 1.
 */
namespace GameScripts
{
    public enum TutorialStep
    {
        GamePlay,
        Done
    }
}
