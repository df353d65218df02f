/*
 * Adds nothing to Singleton<Env>; LServiceEnv.Instance returns the same shared Env.
 */
using SolraDex.TsBus.Sys;

namespace SolraDex.TsBus
{
    public class LServiceEnv : Singleton<Env>
    {
    }
}
