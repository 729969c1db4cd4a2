/*
 * Runs one image search: it makes sure the needed permissions are granted, starts the
 * NyrisSearcher capture screen, and turns the result into category and offer lists. Control runs
 * from OnCreate either straight to Searcher or through a permission request whose answer arrives
 * in OnRequestPermissionsResult. The searcher's result comes back to OnActivityResult, which
 * writes to the INyrisSearcherService resolved from MvvmCross IoC and then publishes a
 * ScanFinishedMessage. Once the searcher has returned or permission is refused, the activity
 * finishes, so each launch covers a single scan.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using Nyris.Api.Api;
using Nyris.UI.Android;
using Nyris.UI.Android.Models;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models;
using ServiceApp.Core.Resources;
using System.Linq;

namespace ServiceApp.Droid.Activities
{
    /// <summary>
    /// SingleTop reuses this instance when it is already on top instead of stacking a second one.
    /// Handling orientation and size changes in place keeps a rotation from rerunning OnCreate and
    /// starting another search.
    /// </summary>
    [Activity(Label = "Service App", 
        Theme = "@style/MainTheme",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        LaunchMode = LaunchMode.SingleTop)]
    public class NyrisActivity : Activity
    {
        /// <summary>
        /// Request code that OnRequestPermissionsResult compares against to recognise this
        /// activity's own permission request.
        /// </summary>
        private const int PermissionsId = 54254369;

        /// <summary>
        /// From API 33 (Tiramisu) only the camera is requested. Older versions also ask for
        /// external storage read and write. A new array is built on every access.
        /// </summary>
        private static string[] RequiredPermissions
        {
            get
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                {
                    return new[] { Android.Manifest.Permission.Camera };
                }

                return new[]
                {
                    Android.Manifest.Permission.Camera,
                    Android.Manifest.Permission.WriteExternalStorage,
                    Android.Manifest.Permission.ReadExternalStorage,
                };
            }
        }

        protected override void OnCreate(Bundle bundle){
            base.OnCreate(bundle);

            // Check Permission
            if (HasRequiredPermissions())
            {
                Searcher();
            }
            else
            {
                // The answer arrives asynchronously in OnRequestPermissionsResult, which then
                // starts the search or finishes.
                RequestPermissions(RequiredPermissions, PermissionsId);
            }
        }

        public void Searcher()
        {
            // Builds the searcher with the API key from IAppEnvironment and this activity as host,
            // and sets the texts its error dialogs show. Its result is delivered to
            // OnActivityResult with NyrisSearcher.REQUEST_CODE.
            NyrisSearcher
                .Builder(GetNyrisApiKey(), this, false)
                .CaptureLabelText(string.Empty)
                .CameraPermissionDeniedErrorMessage("You can not use this component until you activate the camera permission!")
                .ExternalStoragePermissionDeniedErrorMessage("You can not use this component until you activate the access to external storage permission!")
                .DialogErrorTitle(AppResources.alert_error_title)
                .PositiveButtonText(AppResources.alert_option_ok)
                .CategoryPrediction(null)
                .Start(false);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == PermissionsId)
            {
                // An empty grantResults array also passes this check, because All is true when
                // there are no elements.
                if(grantResults.All(p => p == Android.Content.PM.Permission.Granted))
                {
                    Searcher();
                    return;
                }
            }

            // Reached for any other request code or any refused permission, so the activity closes
            // without searching.
            Finish();
        }

        /// <summary>
        /// API 33 and later use the typed overload, older versions the untyped one. The 'as' cast
        /// gives null when the extra is missing or is not an OfferResponse.
        /// </summary>
        private static OfferResponse? GetParcelableSearchResult(Intent data)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                return data.GetParcelableExtra(NyrisSearcher.SEARCH_RESULT_KEY, Java.Lang.Class.FromType(typeof(OfferResponse))) as OfferResponse;
            }
            else
            {
                return data.GetParcelableExtra(NyrisSearcher.SEARCH_RESULT_KEY) as OfferResponse;
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Resolved before the result checks so that the catch block below can also reset the
            // service.
            INyrisSearcherService nyrisSearcherService = Mvx.IoCProvider.Resolve<INyrisSearcherService>();

            // A cancelled search or any other request code goes straight to Finish. The service is
            // left untouched and no message is published.
            if (resultCode == Result.Ok && requestCode == NyrisSearcher.REQUEST_CODE)
            {
                try
                {
                    var result = GetParcelableSearchResult(data);
                    if(result == null)
                    {
                        // The activity finishes without publishing a scan message.
                        Finish();
                        return;
                    }

                    nyrisSearcherService.ImagePath = result.TakenImagePath;
                    // Categories whose name contains the given phrase, ignoring case, are dropped,
                    // and the four best of the rest are kept. For example, scores 0.9, 0.5, 0.3,
                    // 0.2, 0.1 keep 0.9 through 0.2.
                    nyrisSearcherService.CategoryScores = result.PredictedCategories
                        .Where(x=> !x.Name.Contains("keine Angabe", System.StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(c => c.Score)
                        .Take(4)
                        .Select(category => new CategoryScore
                        {
                            Category = category.Name,
                            Score = category.Score
                        })
                        .ToList();

                    // Plain category names, in the same descending score order as CategoryScores.
                    nyrisSearcherService.Categories = nyrisSearcherService.CategoryScores
                        .Select(scoreItem => scoreItem.Category).ToList();

                    // Keeps the ten best offers by score and stores each Sku as MatNo.
                    nyrisSearcherService.OffersScores = result.Offers
                        .OrderByDescending(o=>o.Score)
                        .Take(10)
                        .Select(offer => new OffersScore
                        {
                            MatNo = offer.Sku,
                            Score = offer.Score,
                        })
                        .ToList();

                    // Only offers scoring strictly above 0.2 are kept, in descending order. For
                    // scores 0.8, 0.2, 0.1, only the first survives.
                    nyrisSearcherService.Offers = nyrisSearcherService.OffersScores
                        .Where(scoreItem => scoreItem.Score > 0.2)
                        .Select(scoreItem => scoreItem.MatNo)
                        .ToList();

                    // Published only after every service property is set, so subscribers read a
                    // complete result.
                    var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
                    ScanFinishedMessage message = new ScanFinishedMessage(this);
                    messenger.Publish(message);
                }
                catch (System.Exception)
                {
                    // On any exception, Offers and Categories become empty and no message is
                    // published. ImagePath and the score lists keep whatever was assigned before
                    // the failure.
                    nyrisSearcherService.Offers = new System.Collections.Generic.List<string>();
                    nyrisSearcherService.Categories = new System.Collections.Generic.List<string>();
                }
            }
            Finish();
        }

        private bool HasRequiredPermissions()
        {
            // only check for android 6 (api 23) or newer
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                return true;
            }

            return RequiredPermissions.All(p => CheckSelfPermission(p) == Android.Content.PM.Permission.Granted);
        }

        /// <summary>
        /// Requires IAppEnvironment to be registered in the IoC container before this activity
        /// starts.
        /// </summary>
        private static string GetNyrisApiKey()
        {
            var env = Mvx.IoCProvider.Resolve<IAppEnvironment>();
            return env.NyrisApiKey;
        }
    }
}
