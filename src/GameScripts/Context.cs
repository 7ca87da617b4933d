/*
 * Init does nothing but call GGManager.getwudian.
 */
namespace GameScripts
{
    public static class Context
    {
        public static void Init() => GGManager.getwudian();
    }
}
