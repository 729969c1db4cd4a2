/*
 * Implements the core contact-capture request by starting ContactsActivity from the application
 * context. NewTask is set because that context is not an activity.
 */
using Android.Content;
using ServiceApp.Core.DependencyService;
using Application = Android.App.Application;
using ActivityFlags = Android.Content.ActivityFlags;
using ServiceApp.Droid.Activities;

namespace ServiceApp.Droid.DependencyService
{
    public class ContactsCapture : IContactCapture
    {
        public void ChooseContact()
        {
            var intent = new Intent(Application.Context, typeof(ContactsActivity));
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
