namespace LormeVio.Util
{
    /// <summary>
    /// One shared instance, made on first use.
    /// </summary>
    class Singleton<T> where T : class, new()
    {
        private static T instance;

        internal static T Instance => instance ?? (instance = new T());
    }
}
