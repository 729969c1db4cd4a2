// Stand-in for the AndroidX bindings that the app uses: component activities with the activity-result
// API, AppCompat, NotificationCompat, and WorkManager, which runs an enqueued worker's DoWork off the
// main thread and records its result.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.Activity.Result;

namespace AndroidX.Activity
{
    [Register("androidx/activity/ComponentActivity", DoNotGenerateAcw = true)]
    public class ComponentActivity : Android.App.Activity
    {
        readonly Dictionary<int, IActivityResultCallback> callbacks = new Dictionary<int, IActivityResultCallback>();

        public ActivityResultLauncher RegisterForActivityResult(Result.Contract.ActivityResultContract contract, IActivityResultCallback callback)
        {
            // The contract is ignored here. Launch casts its input to an Intent and every callback
            // gets an ActivityResult, which matches StartActivityForResult in AndroidX but not
            // other contracts. Request codes also count up from 0x10000 in registration order,
            // where AndroidX draws them at random from that value up.
            int requestCode = 0x10000 + callbacks.Count;
            callbacks[requestCode] = callback;
            return new ActivityResultLauncher(this, requestCode);
        }

        internal override void DeliverResult(int requestCode, Android.App.Result resultCode, Intent? data)
        {
            if (callbacks.TryGetValue(requestCode, out var callback))
                callback.OnActivityResult(new ActivityResult((int) resultCode, data));
            else
                base.DeliverResult(requestCode, resultCode, data);
        }
    }
}

namespace AndroidX.Activity.Result
{
    [Register("androidx/activity/result/ActivityResultCallback", "", "AndroidX.Activity.Result.IActivityResultCallbackInvoker")]
    public interface IActivityResultCallback : IJavaObject
    {
        void OnActivityResult(Java.Lang.Object? result);
    }

    [Register("androidx/activity/result/ActivityResult", DoNotGenerateAcw = true)]
    public sealed class ActivityResult : Java.Lang.Object
    {
        public ActivityResult(int resultCode, Intent? data)
        {
            ResultCode = resultCode;
            Data = data;
        }

        public int ResultCode { get; }
        public Intent? Data { get; }
    }

    [Register("androidx/activity/result/ActivityResultLauncher", DoNotGenerateAcw = true)]
    public class ActivityResultLauncher : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        readonly int requestCode;

        internal ActivityResultLauncher(Android.App.Activity activity, int requestCode)
        {
            this.activity = activity;
            this.requestCode = requestCode;
        }

        public void Launch(Java.Lang.Object? input) => activity.StartActivityForResult((Intent) input!, requestCode);
    }
}

namespace AndroidX.Activity.Result.Contract
{
    [Register("androidx/activity/result/contract/ActivityResultContract", DoNotGenerateAcw = true)]
    public abstract class ActivityResultContract : Java.Lang.Object { }

    public static class ActivityResultContracts
    {
        [Register("androidx/activity/result/contract/ActivityResultContracts$StartActivityForResult", DoNotGenerateAcw = true)]
        public sealed class StartActivityForResult : ActivityResultContract { }
    }
}

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : AndroidX.Activity.ComponentActivity { }
}

namespace AndroidX.Core.Content
{
    [Register("androidx/core/content/ContextCompat", DoNotGenerateAcw = true)]
    public static class ContextCompat { }
}

namespace AndroidX.Core.App
{
    public static class NotificationCompat
    {
        [Register("androidx/core/app/NotificationCompat$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }
            [Obsolete("Use the constructor with a channel id.")]
            public Builder(Context context) { }

            public Builder SetContentIntent(PendingIntent? intent) { notification.ContentIntent = intent; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetContentTitle(string? title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string? text) { notification.ContentText = text; return this; }
            public Builder SetNumber(int number) { notification.Number = number; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetGroup(string? groupKey) { notification.Group = groupKey; return this; }
            public Notification Build() => notification.Clone();
        }
    }
}

namespace AndroidX.Work
{
    [Register("androidx/work/Data", DoNotGenerateAcw = true)]
    public sealed class Data : Java.Lang.Object
    {
        readonly Dictionary<string, string?> values;

        Data(Dictionary<string, string?> values) { this.values = values; }

        public string? GetString(string key) => values.GetValueOrDefault(key);

        [Register("androidx/work/Data$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            readonly Dictionary<string, string?> values = new Dictionary<string, string?>();
            public Builder PutString(string key, string? value) { values[key] = value; return this; }
            public Data Build() => new Data(new Dictionary<string, string?>(values));
        }
    }

    [Register("androidx/work/WorkerParameters", DoNotGenerateAcw = true)]
    public sealed class WorkerParameters : Java.Lang.Object
    {
        internal WorkerParameters(Data inputData) { InputData = inputData; }
        internal Data InputData { get; }
    }

    [Register("androidx/work/ListenableWorker", DoNotGenerateAcw = true)]
    public abstract class ListenableWorker : Java.Lang.Object
    {
        protected ListenableWorker(Context context, WorkerParameters workerParams) { InputData = workerParams.InputData; }

        protected ListenableWorker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Data? InputData { get; }

        [Register("androidx/work/ListenableWorker$Result", DoNotGenerateAcw = true)]
        public abstract class Result : Java.Lang.Object
        {
            public static Result InvokeSuccess() => new Success();
            public static Result InvokeFailure() => new Failure();

            public sealed class Success : Result { }
            public sealed class Failure : Result { }
        }
    }

    [Register("androidx/work/Worker", DoNotGenerateAcw = true)]
    public abstract class Worker : ListenableWorker
    {
        protected Worker(Context context, WorkerParameters workerParams) : base(context, workerParams) { }
        protected Worker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Result DoWork();
    }

    [Register("androidx/work/WorkRequest", DoNotGenerateAcw = true)]
    public abstract class WorkRequest : Java.Lang.Object
    {
        internal WorkRequest(Type workerClass, Data inputData)
        {
            WorkerClass = workerClass;
            InputData = inputData;
        }

        internal Type WorkerClass { get; }
        internal Data InputData { get; }
    }

    [Register("androidx/work/OneTimeWorkRequest", DoNotGenerateAcw = true)]
    public sealed class OneTimeWorkRequest : WorkRequest
    {
        OneTimeWorkRequest(Type workerClass, Data inputData) : base(workerClass, inputData) { }

        [Register("androidx/work/OneTimeWorkRequest$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            readonly Type workerClass;
            Data inputData = new Data.Builder().Build();

            public Builder(Type workerClass) { this.workerClass = workerClass; }

            public Builder SetInputData(Data data) { inputData = data; return this; }
            public OneTimeWorkRequest Build() => new OneTimeWorkRequest(workerClass, inputData);
        }
    }

    [Register("androidx/work/WorkContinuation", DoNotGenerateAcw = true)]
    public sealed class WorkContinuation : Java.Lang.Object
    {
        readonly Context context;
        readonly WorkRequest request;

        internal WorkContinuation(Context context, WorkRequest request)
        {
            this.context = context;
            this.request = request;
        }

        /// <summary>Runs the worker's DoWork on a background thread.</summary>
        public void Enqueue() => Task.Run(() => {
            // The worker starts at once, with no constraints, retries or persistence, and is built
            // through its public (Context, WorkerParameters) constructor. If that constructor is
            // missing or DoWork throws, the faulted task goes unobserved and Completed gets
            // nothing, where WorkManager would record the work as failed.
            var worker = (Worker) Activator.CreateInstance(request.WorkerClass, context, new WorkerParameters(request.InputData))!;
            var result = worker.DoWork();
            lock (WorkManager.Completed)
                WorkManager.Completed.Add(result);
        });
    }

    [Register("androidx/work/WorkManager", DoNotGenerateAcw = true)]
    public sealed class WorkManager : Java.Lang.Object
    {
        readonly Context context;

        WorkManager(Context context) { this.context = context; }

        /// <summary>The results of the workers that ran, in the order they finished (the stand-in's record).</summary>
        public static List<ListenableWorker.Result> Completed { get; } = new List<ListenableWorker.Result>();

        /// <summary>
        /// Each call builds a new manager, unlike AndroidX, which returns one shared instance. The
        /// state shared here is the static Completed list.
        /// </summary>
        public static WorkManager GetInstance(Context context) => new WorkManager(context);
        public WorkContinuation BeginWith(OneTimeWorkRequest work) => new WorkContinuation(context, work);
    }
}
