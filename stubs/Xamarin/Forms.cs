// Stand-in for Xamarin.Forms' Android platform (Forms.Init, the AppCompat activity, renderers with
// their native views, renderer export and lookup, image source handlers that load a Bitmap) on the
// real Xamarin.Forms core, which runs once Device.PlatformServices holds this stand-in's services.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>Sets Forms' platform services and registers the exported renderers, once.</summary>
        public static void Init(Context activity, Bundle? bundle)
        {
            if (IsInitialized)
                return;
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            // Only renderer export attributes are scanned, while Xamarin.Forms' Init also scans
            // for exported cells and image source handlers.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        sealed class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        sealed class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;
            /// <summary>
            /// Runs the action at once on the calling thread, where Xamarin.Forms posts it to the
            /// Android main looper.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => throw new NotSupportedException("No animations here");
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => GetMD5Hash(input);
            public string GetMD5Hash(string input) => Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(input)));
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch { NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Large => 22, _ => 14 };
            public Color GetNamedColor(string name) => Color.Default;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new System.Net.Http.HttpClient().GetStreamAsync(uri, cancellationToken);
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) { }
            /// <summary>
            /// Calls back once, whatever the callback returns, while Xamarin.Forms repeats the
            /// timer on the main thread as long as the callback returns true.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback) => new Timer(_ => callback(), null, interval, Timeout.InfiniteTimeSpan);
            public void QuitApplication() { }
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        }
    }

    public class FormsAppCompatActivity : global::AndroidX.AppCompat.App.AppCompatActivity
    {
        public static int ToolbarResource { get; set; }
        public static int TabLayoutResource { get; set; }

        public Application? Application { get; private set; }

        /// <summary>
        /// Only stores the application, while Xamarin.Forms also renders its main page into the
        /// activity.
        /// </summary>
        protected void LoadApplication(Application application) => Application = application;
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement? oldElement, TElement? newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement? OldElement { get; }
        public TElement? NewElement { get; }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    /// <summary>Creates the renderer that an [assembly: ExportRenderer] names for the element's type.</summary>
    public static class Platform
    {
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // With no renderer registered for the element's type this fails, where Xamarin.Forms
            // falls back to a default renderer.
            var renderer = (IVisualElementRenderer) Activator.CreateInstance(Registrar.Registered.GetHandlerTypeForObject(element), context)!;
            renderer.SetElement(element);
            return renderer;
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : global::Android.Views.View, IVisualElementRenderer
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TView? Element { get; private set; }
        public TNativeView? Control { get; private set; }

        protected void SetNativeControl(TNativeView control) => Control = control;
        protected abstract TNativeView CreateNativeControl();

        /// <summary>Takes the element (its native view is made with the first one), then reports the change.</summary>
        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= ElementPropertyChanged;
            Element = (TView) element;
            Element.PropertyChanged += ElementPropertyChanged;
            // The native view is made here, ahead of OnElementChanged, and is never added as a
            // child view; Xamarin.Forms' list and web renderers create it in their
            // OnElementChanged, and SetNativeControl adds it to the renderer.
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            OnElementChanged(new ElementChangedEventArgs<TView>(old, Element));
        }

        void ElementPropertyChanged(object? sender, PropertyChangedEventArgs e) => OnElementPropertyChanged(sender, e);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e) { }
        protected virtual void OnElementPropertyChanged(object? sender, PropertyChangedEventArgs e) { }
    }

    public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
    {
        public ListViewRenderer(Context context) : base(context) { }

        protected override global::Android.Widget.ListView CreateNativeControl() => new global::Android.Widget.ListView(Context!);
    }

    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(Context context) : base(context) { }

        protected override global::Android.Webkit.WebView CreateNativeControl() => new global::Android.Webkit.WebView(Context!);
    }

    public interface IImageSourceHandler : IRegisterable
    {
        Task<global::Android.Graphics.Bitmap?> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default);
    }

    public sealed class FileImageSourceHandler : IImageSourceHandler
    {
        public Task<global::Android.Graphics.Bitmap?> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default) =>
            Task.FromResult(global::Android.Graphics.BitmapFactory.DecodeFile(((FileImageSource) imagesource).File));
    }

    public sealed class StreamImagesourceHandler : IImageSourceHandler
    {
        public async Task<global::Android.Graphics.Bitmap?> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            using var stream = await ((StreamImageSource) imagesource).Stream(cancelationToken);
            return stream == null ? null : global::Android.Graphics.BitmapFactory.DecodeStream(stream);
        }
    }
}
