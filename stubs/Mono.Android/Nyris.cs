// Stand-in for the Nyris visual-search SDK: the searcher's builder, which starts the SDK's camera
// activity for a result (its answer comes from the device seam, by the action CAMERA_ACTIVITY), and
// the offer response that comes back. The search service is a server: a plain stand-in.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Nyris.Api.Api
{
    /// <summary>How the search predicts categories.</summary>
    public sealed class CategoryPredictionOptions { }
}

namespace Nyris.UI.Android
{
    public sealed class NyrisSearcher
    {
        public const int REQUEST_CODE = 0x2AB;
        public const string SEARCH_RESULT_KEY = "SEARCH_RESULT_KEY";
        public const string CAMERA_ACTIVITY = "io.nyris.camera.SEARCH";

        readonly Activity activity;
        readonly Intent intent = new Intent(CAMERA_ACTIVITY);

        NyrisSearcher(string apiKey, Activity activity, bool debug)
        {
            this.activity = activity;
            intent.PutExtra("apiKey", apiKey).PutExtra("debug", debug);
        }

        public static NyrisSearcher Builder(string apiKey, Activity activity, bool debug) => new NyrisSearcher(apiKey, activity, debug);

        NyrisSearcher Put(string name, string? value)
        {
            intent.PutExtra(name, value);
            return this;
        }

        public NyrisSearcher CaptureLabelText(string text) => Put("captureLabelText", text);
        public NyrisSearcher CameraPermissionDeniedErrorMessage(string text) => Put("cameraPermissionDeniedErrorMessage", text);
        public NyrisSearcher ExternalStoragePermissionDeniedErrorMessage(string text) => Put("externalStoragePermissionDeniedErrorMessage", text);
        public NyrisSearcher DialogErrorTitle(string text) => Put("dialogErrorTitle", text);
        public NyrisSearcher PositiveButtonText(string text) => Put("positiveButtonText", text);
        public NyrisSearcher CategoryPrediction(Nyris.Api.Api.CategoryPredictionOptions? options) => this;

        public void Start(bool cropping)
        {
            intent.PutExtra("cropping", cropping);
            activity.StartActivityForResult(intent, REQUEST_CODE);
        }
    }
}

namespace Nyris.UI.Android.Models
{
    [Register("io/nyris/sdk/camera/OfferResponse", DoNotGenerateAcw = true)]
    public sealed class OfferResponse : Java.Lang.Object, IParcelable
    {
        public string? TakenImagePath { get; set; }
        public IList<PredictedCategory> PredictedCategories { get; set; } = new List<PredictedCategory>();
        public IList<Offer> Offers { get; set; } = new List<Offer>();
    }

    public sealed class PredictedCategory
    {
        public string Name { get; set; } = "";
        public float Score { get; set; }
    }

    public sealed class Offer
    {
        public string? Sku { get; set; }
        public float Score { get; set; }
    }
}
