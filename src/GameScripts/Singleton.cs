/*
 * One shared instance per type T, made with its parameterless constructor.
 */
namespace GameScripts
{
    public static class Singleton<T> where T : new()
    {
        public static T Instance { get; } = new T();
    }
}
