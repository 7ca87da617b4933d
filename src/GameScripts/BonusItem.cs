/*
 * A plain data class holding a single flag, isSkipZone1.
 */
namespace GameScripts
{
    public class BonusItem
    {
        public bool isSkipZone1;
    }
}
