/*
 * Bridges Google Play services task callbacks to a .NET Task. Awaitable completes with the
 * result's string form on success, or faults with the Java exception on failure. A second callback
 * on the same instance throws.
 */
using System.Threading.Tasks;
using Android.Gms.Tasks;
using Java.Lang;

namespace ServiceApp.Droid.DependencyService
{
    public class OnSuccessListener : Object, IOnSuccessListener, IOnFailureListener
    {
        private readonly TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();
        public Task<string> Awaitable => tcs.Task;

        public void OnSuccess(Object result)
        {
            tcs.SetResult(result.ToString());
        }

        public void OnFailure(Exception e)
        {
            tcs.SetException(e);
        }
    }
}
