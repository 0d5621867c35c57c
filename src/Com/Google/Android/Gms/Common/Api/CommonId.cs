/*
 * Declares the result contract: a Result exposes its Status, and a ResultCallback receives a typed
 * Result.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api
{
    public interface ResultCallback<R> where R : Result
    {
        void onResult(R result);
    }

    public interface Result
    {
        Status getStatus();
    }


}
