/*
 * StatLog.Instance returns the shared LogWriter held by Singleton<LogWriter>.
 */
namespace BelriVel.StatInfo.Log
{
    public class StatLog : Singleton<LogWriter>
    {
    }
}
