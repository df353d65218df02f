using System;

namespace SolraDex.TsBus.Sys
{
    /// <summary>
    /// Clase singleton template
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Singleton<T> where T : class, new()
    {
        private static object _syncobj = new object();

        /// <summary>
        /// I use volatile to allow thread save static singleton, see http://msdn.microsoft.com/it-it/library/x13ttww7(v=vs.80).aspx
        /// </summary>
        private static volatile T _instance = default(T);

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncobj)
                    {
                        if (_instance == null)
                            _instance = Activator.CreateInstance<T>();
                    }
                }

                return _instance;
            }
        }
    }
}
