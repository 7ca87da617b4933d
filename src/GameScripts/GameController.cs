/*
 * One shared instance, created up front, that carries the current level number.
 */
namespace GameScripts
{
    public class GameController
    {
        public static GameController instance { get; } = new();
        public int level;
    }
}
