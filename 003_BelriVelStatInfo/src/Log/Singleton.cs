/*
 * Lazily creates one shared T for each closed generic type the first time Instance is read. It
 * uses double-checked locking on a static lock, and the volatile field makes the published
 * reference visible to other threads.
 */
namespace BelriVel.StatInfo.Log
{
    public class Singleton<T> where T : class, new()
    {
        private static object _syncobj = new object();
        static Singleton()
        {
        }

        private static volatile T _instance = default (T);
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncobj)
                    {
                        if (_instance == null)
                        {
                            _instance = new T();
                        }
                    }
                }
                return _instance;
            }
        }
    }
}
