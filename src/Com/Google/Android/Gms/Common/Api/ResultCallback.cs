/*
 * Callback contract that receives a finished result, limited to types implementing Result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
    using System.Runtime.CompilerServices;

    public interface ResultCallback<R> where R: Result
    {
        void onResult(R resultObject);
    }
}
