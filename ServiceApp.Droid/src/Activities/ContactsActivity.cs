/*
 * Runs as a short-lived activity. On creation it registers for an activity result and at once
 * opens the system picker over phone numbers. The callback reads the name and number from the
 * picked row, publishes them through the messenger, and then finishes.
 */
using Android.App;
using AndroidX.Activity;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using ServiceApp.Core.Infrastructure.Messages;
using Phone = Android.Provider.ContactsContract.CommonDataKinds.Phone;

namespace ServiceApp.Droid.Activities
{
    /// <summary>
    /// Lets the user pick a contact's phone number and reports the contact through
    /// ContactSelectedMessage; a cancelled pick reports nothing.
    /// </summary>
    [Activity(Label = "Service App", Theme = "@style/MainTheme")]
    public class ContactsActivity : ComponentActivity, IActivityResultCallback
    {
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // Registration belongs in OnCreate because AndroidX throws if
            // RegisterForActivityResult is called after the activity reaches STARTED.
            var launcher = RegisterForActivityResult(new ActivityResultContracts.StartActivityForResult(), this);
            launcher.Launch(new Android.Content.Intent(Android.Content.Intent.ActionPick, Phone.ContentUri));
        }

        public void OnActivityResult(Java.Lang.Object result)
        {
            var contactUri = result is ActivityResult activityResult && activityResult.ResultCode == (int)Result.Ok ? activityResult.Data?.Data : null;
            if (contactUri != null)
            {
                var nameColumn = Android.Provider.ContactsContract.Contacts.InterfaceConsts.DisplayName;
                // The URI names a phone data row, so the display name and the number both come
                // from that single row.
                using var cursor = ContentResolver.Query(contactUri, new[] { nameColumn, Phone.Number }, null, null, null);
                if (cursor != null && cursor.MoveToFirst())
                {
                    var message = new ContactSelectedMessage(this, cursor.GetString(cursor.GetColumnIndex(nameColumn)), cursor.GetString(cursor.GetColumnIndex(Phone.Number)));
                    Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(message);
                }
            }

            // Runs on every path that returns normally, so the activity closes once the picker
            // returns.
            Finish();
        }
    }
}
