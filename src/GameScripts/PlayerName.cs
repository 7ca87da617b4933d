/*
 * Only NONE (-1) is named; other player numbers are cast from int.
 */
namespace GameScripts
{
    public enum PlayerName
    {
        NONE = -1
    }
}
