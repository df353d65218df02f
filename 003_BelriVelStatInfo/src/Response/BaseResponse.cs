/*
 * Common base for parsed replies; callers test the outcome through IsSuccess.
 */
namespace BelriVel.StatInfo.Response
{
    public abstract class BaseResponse
    {
        public abstract bool IsSuccess();
    }
}
