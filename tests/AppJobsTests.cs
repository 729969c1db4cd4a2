/*
 * Drives the app's Android-side jobs through services resolved from TestApp: visual search,
 * contact picking, media upload to a backend started in process, push registration and incoming
 * pushes, analytics, country code and attachments, custom renderers and the navigation presenter.
 * Handlers and content rows are registered on Device before the call under test, and that call
 * runs against them. Afterwards the test reads back the launched intents, live activities and
 * notifications from Device, and the messages TestApp saw published. TestApp.Next runs an action
 * and awaits the next message of a given type, for jobs whose result arrives asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using AndroidX.Work;
using Firebase.Analytics;
using Firebase.Messaging;
using MvvmCross.Forms.Presenters;
using MvvmCross.ViewModels;
using Nyris.UI.Android;
using Nyris.UI.Android.Models;
using ServiceApp.Core.DependencyService;
using ServiceApp.Core.Extensions;
using ServiceApp.Core.Infrastructure.Messages;
using ServiceApp.Core.Interfaces;
using ServiceApp.Core.Models;
using ServiceApp.Core.Models.Attributes;
using ServiceApp.Core.Models.Enums;
using ServiceApp.Droid.Activities;
using ServiceApp.Droid.CustomRenderer;
using ServiceApp.Droid.DependencyService;
using ServiceApp.Droid.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Application = Android.App.Application;
using Device = Android.StandIn.Device;

namespace Tests
{
    /// <summary>
    /// Empty view models and pages for the presenter test; the asserted page types show each view
    /// model shown as the page with the matching prefix.
    /// </summary>
    public class FirstViewModel { }
    public class SecondViewModel { }
    /// <summary>
    /// Showing ThirdViewModel is expected to drop SecondViewModel's page from the stack, leaving
    /// First then Third.
    /// </summary>
    [RemoveFromNavigationStack(typeof(SecondViewModel))]
    public class ThirdViewModel { }
    public class FirstPage : ContentPage { }
    public class SecondPage : ContentPage { }
    public class ThirdPage : ContentPage { }

    public class AppJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own temporary folder, and
        /// Dispose deletes it with all its contents.
        /// </summary>
        readonly string folder = Directory.CreateTempSubdirectory("jobs").FullName;

        public AppJobsTests() => TestApp.Start();

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Offer Mi scores i*0.05+0.02, so M1 is 0.07, M2 0.12, M3 0.17, M4 0.22, M9 0.47, M10 0.52
        /// and M12 0.62; the 'Keine Angabe' category has the top score, 0.95.
        /// </summary>
        static OfferResponse SearchResult() => new OfferResponse {
            TakenImagePath = "/data/search.jpg",
            PredictedCategories = new[] { ("Pumps", 0.9f), ("Keine Angabe", 0.95f), ("Valves", 0.8f), ("Seals", 0.5f), ("Motors", 0.3f), ("Filters", 0.1f) }
                .Select(c => new PredictedCategory { Name = c.Item1, Score = c.Item2 }).ToList(),
            Offers = Enumerable.Range(1, 12).Select(i => new Offer { Sku = $"M{i}", Score = i * 0.05f + 0.02f }).ToList(),
        };

        [Fact]
        public void VisualSearch()
        {
            string? apiKey = null;
            // Registers a handler for the camera activity that records the apiKey extra the
            // searcher sends and answers Ok with the fixture under SEARCH_RESULT_KEY.
            Device.SystemActivities[NyrisSearcher.CAMERA_ACTIVITY] = intent => {
                apiKey = intent.GetStringExtra("apiKey");
                return (Result.Ok, new Intent().PutExtra(NyrisSearcher.SEARCH_RESULT_KEY, SearchResult()));
            };
            var searcher = TestApp.Resolve<INyrisSearcherService>();
            searcher.StartNyris(false);

            Assert.Equal("nyris-api-key", apiKey);
            // One scan is published, and the camera activity is gone again once its result is
            // handled.
            Assert.Single(TestApp.PublishedOf<ScanFinishedMessage>());
            Assert.Empty(Device.Activities.OfType<NyrisActivity>());
            Assert.Equal("/data/search.jpg", searcher.ImagePath);
            // 'Keine Angabe' is dropped despite its 0.95 and Filters at 0.1 falls out, while
            // Motors at 0.3 stays; input order is kept.
            Assert.Equal(new[] { "Pumps", "Valves", "Seals", "Motors" }, searcher.Categories);
            // OffersScores runs from M12 down to M3 by score: M1 at 0.07 and M2 at 0.12 fall below
            // its cut, while M3 at 0.17 stays.
            Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(i => $"M{i}"), searcher.OffersScores.Select(o => o.MatNo));
            // Offers uses a higher cut: M3 at 0.17 goes too, leaving M12 down to M4 at 0.22.
            Assert.Equal(Enumerable.Range(4, 9).Reverse().Select(i => $"M{i}"), searcher.Offers);

            // ScoreFilter takes a percentage: 50 keeps M12 (0.62), M11 (0.57) and M10 (0.52) and
            // drops M9 (0.47).
            searcher.ScoreFilter(50);
            Assert.Equal(new[] { "M12", "M11", "M10" }, searcher.Offers);
            // ScoreCategory(60) keeps Pumps at 0.9 and Valves at 0.8 and drops Seals at 0.5 and
            // Motors.
            searcher.ScoreCategory(60);
            Assert.Equal(new[] { "Pumps", "Valves" }, searcher.Categories);

            // A result intent without SEARCH_RESULT_KEY publishes no second ScanFinishedMessage,
            // and the activity still doesn't stay behind.
            Device.SystemActivities[NyrisSearcher.CAMERA_ACTIVITY] = intent => (Result.Ok, new Intent());
            searcher.StartNyris(false);
            Assert.Empty(Device.Activities.OfType<NyrisActivity>());
            Assert.Single(TestApp.PublishedOf<ScanFinishedMessage>());
        }

        [Fact]
        public void ADeniedPermissionOrACancelledSearchPublishesNothing()
        {
            var searcher = TestApp.Resolve<INyrisSearcherService>();
            // With the camera permission denied, StartNyris launches no intent at all.
            Device.DeniedPermissions.Add(Android.Manifest.Permission.Camera);
            searcher.StartNyris(false);
            Assert.Empty(Device.SystemIntents);

            Device.DeniedPermissions.Clear();
            // Once permission is granted the intent goes out, but with no camera handler
            // registered here nothing is published and no NyrisActivity remains.
            searcher.StartNyris(false);
            Assert.Single(Device.SystemIntents);
            Assert.Empty(TestApp.PublishedOf<ScanFinishedMessage>());
            Assert.Empty(Device.Activities.OfType<NyrisActivity>());
        }

        [Fact]
        public async Task ChoosingAContact()
        {
            var phone = "content://com.android.contacts/data/phones/7";
            // The picked URI resolves to this row: the name comes from display_name and the number
            // from data1.
            Device.ContentRows[phone] = new Dictionary<string, string> { ["display_name"] = "Ada Lovelace", ["data1"] = "+44 20 7946 0000" };
            Device.SystemActivities[Intent.ActionPick] = intent => (Result.Ok, new Intent { Data = Android.Net.Uri.Parse(phone) });
            var contact = await TestApp.Next<ContactSelectedMessage>(() => TestApp.Resolve<IContactCapture>().ChooseContact());
            Assert.Equal(("Ada Lovelace", "+44 20 7946 0000"), (contact.Name, contact.PhoneNumber));

            // With no pick handler, a second ChooseContact publishes nothing more and leaves no
            // ContactsActivity.
            Device.SystemActivities.Clear();
            TestApp.Resolve<IContactCapture>().ChooseContact();
            Assert.Single(TestApp.PublishedOf<ContactSelectedMessage>());
            Assert.Empty(Device.Activities.OfType<ContactsActivity>());
        }

        [Fact]
        public async Task UploadingMediaToTheBackend()
        {
            var store = Path.Combine(folder, "store");
            // The name starts with 77 and an underscore; the upload reports call id 77 and the
            // backend stores the file under store/77.
            var file = Path.Combine(folder, "77_photo.jpg");
            File.WriteAllBytes(file, TestVideo.Payload(3000));
            var media = new ServiceCallMedia(file);
            var console = new StringWriter();
            var output = Console.Out;
            // Console output is captured to check the upload log lines, then restored in the
            // finally block so later output goes to the real console.
            Console.SetOut(console);
            try {
                await using (var backend = Backend.BackendServer.Create(new[] { "--urls", "http://localhost:5187", "--store", store })) {
                    await backend.StartAsync();
                    var uploaded = await TestApp.Next<MediaUploadedMessage>(() => TestApp.Resolve<IMediaUploader>().UploadMedia(media));
                    Assert.Equal("77", uploaded.CallId);
                    Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(store, "77", "77_photo.jpg")));
                    await backend.StopAsync();
                }
                // With the backend stopped, a second upload still yields a MediaUploadedMessage
                // for call 77, while its work ends in Failure.
                Assert.Equal("77", (await TestApp.Next<MediaUploadedMessage>(() => TestApp.Resolve<IMediaUploader>().UploadMedia(media))).CallId);
                // Polls up to 100 times at 50 ms, five seconds in all, until both work results the
                // assertions below read are recorded.
                for (int i = 0; i < 100 && WorkManager.Completed.Count < 2; i++)
                    await Task.Delay(50);
            } finally {
                Console.SetOut(output);
            }
            Assert.IsType<ListenableWorker.Result.Success>(WorkManager.Completed[^2]);
            Assert.IsType<ListenableWorker.Result.Failure>(WorkManager.Completed[^1]);
            Assert.Contains("Did upload media!", console.ToString());
            Assert.Contains("Uploading media file has failed.", console.ToString());
            // After the failed attempt the media is not left marked as pending.
            Assert.False(TestApp.Resolve<IUploadStatusService>().IsPending(media));
        }

        [Fact]
        public async Task PushRegistration()
        {
            var push = TestApp.Resolve<IPlatformPushService>();
            // Registering publishes one token message, of type FCM and not unregistering, whose
            // token is the one GetCurrentToken returns.
            await push.RegisterForPushNotifications();
            var registered = TestApp.PublishedOf<DeviceTokenReceivedMessage>().Single();
            Assert.Equal((PushMessageServiceType.FCM, false), (registered.ServiceType, registered.IsUnregistering));
            Assert.Equal(registered.Token, await push.GetCurrentToken());

            // Unregistering publishes the old token with IsUnregistering set; the token then
            // changes, polled up to 50 times at 20 ms.
            await push.UnregisterForPushNotifications();
            var unregistered = TestApp.PublishedOf<DeviceTokenReceivedMessage>().Last();
            Assert.Equal((registered.Token, true), (unregistered.Token, unregistered.IsUnregistering));
            for (int i = 0; i < 50 && await push.GetCurrentToken() == registered.Token; i++)
                await Task.Delay(20);
            Assert.NotEqual(registered.Token, await push.GetCurrentToken());

            Device.NetworkAvailable = false;
            // Offline, unregistering fails with Java's IOException and publishes nothing;
            // WaitAsync caps the wait at five seconds, and its TimeoutException would not match
            // the exact type ThrowsAsync expects.
            await Assert.ThrowsAsync<Java.IO.IOException>(() => push.UnregisterForPushNotifications().WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.Equal(2, TestApp.PublishedOf<DeviceTokenReceivedMessage>().Count);

            // Without Play services the current token is empty and registering publishes no
            // message.
            Device.PlayServicesAvailable = false;
            Assert.Equal("", await push.GetCurrentToken());
            await push.RegisterForPushNotifications();
            Assert.Equal(2, TestApp.PublishedOf<DeviceTokenReceivedMessage>().Count);
        }

        static RemoteMessage Push(params (string Key, string Value)[] data)
        {
            var bundle = new Bundle();
            foreach (var (key, value) in data)
                bundle.PutString(key, value);
            return new RemoteMessage(bundle);
        }

        [Fact]
        public void ReceivingPushMessages()
        {
            var service = new PushMessageReceiverService();
            // A full push, one with an unparsable badge and no equipment, and one with only a call
            // id and no Message text, which posts no notification.
            service.OnMessageReceived(Push(("Message", "Technician on site"), ("ServiceCallId", "55"), ("EquipmentNumber", "EQ-1"), ("Badge", "3")));
            service.OnMessageReceived(Push(("Message", "Second"), ("Badge", "many")));
            service.OnMessageReceived(Push(("ServiceCallId", "56")));

            var posted = Device.Notifications.GetActiveNotifications().Select(n => n.Notification).ToList();
            Assert.Equal(2, posted.Count);
            // The badge becomes Number and EquipmentNumber the group; title, channel id and
            // launcher icon are fixed.
            Assert.Equal(("VALDANO Service App", "Technician on site", 3, "EQ-1", "serviceapp.droid", ServiceApp.Droid.Resource.Mipmap.ic_launcher),
                (posted[0].ContentTitle, posted[0].ContentText, posted[0].Number, posted[0].Group, posted[0].ChannelId, posted[0].SmallIcon));
            // 'many' as badge gives Number 0, and no equipment number leaves the group null.
            Assert.Equal((0, (string?) null), (posted[1].Number, posted[1].Group));
            Assert.True(Device.Notifications.Channels.Single().ShowBadge);

            // Sending a notification's content intent publishes OpenCallMessage with that push's
            // ServiceCallId; a later push for 56 gets its own intent.
            posted[0].ContentIntent!.Send();
            Assert.Equal("55", TestApp.PublishedOf<OpenCallMessage>().Single().ServiceCallId);
            service.OnMessageReceived(Push(("Message", "Parts arrived"), ("ServiceCallId", "56")));
            Device.Notifications.GetActiveNotifications().Last().Notification.ContentIntent!.Send();
            Assert.Equal(new[] { "55", "56" }, TestApp.PublishedOf<OpenCallMessage>().Select(m => m.ServiceCallId));

            // A new token from the messaging service is published with type Firebase, not the FCM
            // used by registration.
            service.OnNewToken("new-token");
            Assert.Equal(("new-token", PushMessageServiceType.Firebase), TestApp.PublishedOf<DeviceTokenReceivedMessage>().Select(m => (m.Token, m.ServiceType)).Single());

            // SetBadge updates the Number of the newest active notification.
            TestApp.Resolve<IBadgeCountService>().SetBadge(9);
            Assert.Equal(9, Device.Notifications.GetActiveNotifications().Last().Notification.Number);
        }

        [Fact]
        public void Analytics()
        {
            var analytics = TestApp.Resolve<IAnalyticsService>();
            var firebase = FirebaseAnalytics.GetInstance(Application.Context);
            Assert.IsType<FirebaseAnalyticsService>(analytics);

            analytics.SetCollectionEnabled(false);
            Assert.False(firebase.CollectionEnabled);
            analytics.SetCollectionEnabled(true);
            Assert.True(firebase.CollectionEnabled);
            analytics.LogEvent("scan_started", new Dictionary<string, string> { ["source"] = "camera" });
            Assert.Equal(("scan_started", "camera"), (firebase.Events.Last().Name, firebase.Events.Last().Parameters!.GetString("source")));
            analytics.LogEvent("app_opened");
            // An event without parameters still gets a bundle, just an empty one.
            Assert.Equal(0, firebase.Events.Last().Parameters!.Size());
            analytics.SetUserId("user-1");
            analytics.SetMachineCount(3);
            analytics.SetMachineFilterEnabled(true);
            // User properties are stored as strings: 3 as "3", true as "True".
            Assert.Equal(("user-1", "3", "True"), (firebase.UserId, firebase.UserProperties["machine_count"], firebase.UserProperties["machine_filter_enabled"]));

            // After a restart with IsAnalyticsEnabled false, logging an event leaves collection
            // off on the instance fetched before the restart.
            TestApp.Start(appDirectory: TestApp.AppWithSettings(settings => settings.Replace("\"IsAnalyticsEnabled\": true", "\"IsAnalyticsEnabled\": false")));
            TestApp.Resolve<IAnalyticsService>().LogEvent("app_opened");
            Assert.False(firebase.CollectionEnabled);
        }

        [Fact]
        public async Task CountryCodeAndOpeningAttachments()
        {
            Assert.Equal(RegionInfo.CurrentRegion.TwoLetterISORegionName, TestApp.Resolve<IDeviceInfo>().GetCountryCode());

            await TestApp.Resolve<IOpenAttachmentService>().Open("/data/files/report.pdf");
            var view = Device.SystemIntents.Single();
            // Opening a file sends one view intent with the PDF MIME type for the .pdf path and
            // that path as its data.
            Assert.Equal((Intent.ActionView, "application/pdf", "/data/files/report.pdf"), (view.Action, view.Type, view.Data!.Path));
        }

        [Fact]
        public void Renderers()
        {
            var list = new Xamarin.Forms.ListView { SelectionMode = ListViewSelectionMode.None };
            var listRenderer = (CustomNoneSelectableListViewRenderer) Platform.CreateRendererWithContext(list, Application.Context);
            // SelectionMode None gives the native list a fully transparent selector, ARGB 0;
            // switching to Single replaces it.
            var transparent = Assert.IsType<ColorDrawable>(listRenderer.Control!.Selector);
            Assert.Equal(0, transparent.Color.ToArgb());
            list.SelectionMode = ListViewSelectionMode.Single;
            Assert.IsNotType<ColorDrawable>(listRenderer.Control.Selector);

            var webRenderer = (CustomWebViewRenderer) Platform.CreateRendererWithContext(new Xamarin.Forms.WebView(), Application.Context);
            var web = webRenderer.Control!;
            // Transparent background, zoom on but on-screen zoom controls hidden, file access
            // allowed but not from file URLs, and one reload.
            Assert.Equal((0, true, true, false, true, false, false, 1), (web.BackgroundColor.ToArgb(), web.Settings.SupportZoom, web.Settings.BuiltInZoomControls,
                web.Settings.DisplayZoomControls, web.Settings.AllowFileAccess, web.Settings.AllowFileAccessFromFileURLs, web.Settings.AllowUniversalAccessFromFileURLs, web.ReloadCount));
        }

        [Fact]
        public async Task PresenterTrimsTheNavigationStack()
        {
            var presenter = (CustomViewPresenter) TestApp.Resolve<IMvxFormsViewPresenter>();
            foreach (var viewModel in new[] { typeof(FirstViewModel), typeof(SecondViewModel), typeof(ThirdViewModel) })
                await presenter.Show(new MvxViewModelRequest(viewModel));
            var navigation = presenter.FormsApplication.MainPage!.Navigation;
            Assert.Equal(new[] { typeof(FirstPage), typeof(ThirdPage) }, navigation.NavigationStack.Select(p => p.GetType()));
            Assert.IsType<ThirdViewModel>(navigation.NavigationStack.Last().BindingContext);

            // The clear-stack presentation value "true" leaves SecondPage as the only page.
            await presenter.Show(new MvxViewModelRequest(typeof(SecondViewModel)) { PresentationValues = { [NavigationExtensions.ClearNavigationStackKey] = "true" } });
            Assert.Equal(new[] { typeof(SecondPage) }, navigation.NavigationStack.Select(p => p.GetType()));
        }
    }
}
