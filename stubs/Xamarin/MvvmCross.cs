// Stand-in for MvvmCross (IoC with constructor injection and lazy singletons, the messenger and
// resource-loader plug-ins, the application and its start, the Android and Forms setup with its
// lifecycle, the Forms presenters and activity). MvvmCross is not served here; this does the same
// work for the members that the app calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Microsoft.Extensions.Logging;
using MvvmCross.Forms.Presenters;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Plugin;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross
{
    public static class Mvx
    {
        /// <summary>
        /// Holds a container from the start, while in MvvmCross the provider is null until setup
        /// creates it.
        /// </summary>
        public static IMvxIoCProvider IoCProvider { get; internal set; } = new MvxIoCContainer();
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        void RegisterType(Type tFrom, Type tTo);
        T Resolve<T>() where T : class;
        bool TryResolve<T>(out T resolved) where T : class;
        object IoCConstruct(Type type);
    }

    /// <summary>Singletons, lazily built singletons and types (open generics too), built by their fullest resolvable constructor.</summary>
    public class MvxIoCContainer : IMvxIoCProvider
    {
        readonly Dictionary<Type, Func<object>> registrations = new Dictionary<Type, Func<object>>();
        readonly Dictionary<Type, Type> openGenerics = new Dictionary<Type, Type>();

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
        {
            lock (registrations)
                registrations[typeof(TInterface)] = () => theObject;
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            var instance = new Lazy<object>(() => IoCConstruct(typeof(TType)));
            lock (registrations)
                registrations[typeof(TInterface)] = () => instance.Value;
        }

        public void RegisterType(Type tFrom, Type tTo)
        {
            lock (registrations) {
                if (tFrom.IsGenericTypeDefinition)
                    openGenerics[tFrom] = tTo;
                else
                    registrations[tFrom] = () => IoCConstruct(tTo);
            }
        }

        Func<object>? Find(Type type)
        {
            lock (registrations) {
                if (registrations.TryGetValue(type, out var factory))
                    return factory;
                if (type.IsGenericType && openGenerics.TryGetValue(type.GetGenericTypeDefinition(), out var open))
                    return () => IoCConstruct(open.MakeGenericType(type.GetGenericArguments()));
                return null;
            }
        }

        public T Resolve<T>() where T : class => (T) Resolve(typeof(T));

        /// <summary>
        /// A type with no registration throws KeyNotFoundException here, where MvvmCross throws its
        /// own MvxIoCResolveException.
        /// </summary>
        public object Resolve(Type type) => (Find(type) ?? throw new KeyNotFoundException($"Failed to resolve type {type.FullName}"))();

        public bool TryResolve<T>(out T resolved) where T : class
        {
            resolved = (Find(typeof(T))?.Invoke() as T)!;
            return resolved != null;
        }

        public object IoCConstruct(Type type)
        {
            // With no constructor whose parameters all resolve, First throws
            // InvalidOperationException, where MvvmCross reports an MvxIoCResolveException.
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length)
                .First(c => c.GetParameters().All(p => Find(p.ParameterType) != null));
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}

namespace MvvmCross.Plugin
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginManager
    {
        void EnsurePluginLoaded<TPlugin>() where TPlugin : IMvxPlugin, new();
    }

    public class MvxPluginManager : IMvxPluginManager
    {
        readonly HashSet<Type> loaded = new HashSet<Type>();

        public IReadOnlyCollection<Type> LoadedPlugins => loaded;

        public void EnsurePluginLoaded<TPlugin>() where TPlugin : IMvxPlugin, new()
        {
            if (loaded.Add(typeof(TPlugin)))
                new TPlugin().Load();
        }
    }
}

namespace MvvmCross.Plugin.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender) { Sender = sender; }
        public object Sender { get; }
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        readonly Action unsubscribe;
        internal MvxSubscriptionToken(Action unsubscribe) { this.unsubscribe = unsubscribe; }
        public void Dispose() => unsubscribe();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    /// <summary>Delivers each message to the subscribers of its type until their token is disposed.</summary>
    public class MvxMessengerHub : IMvxMessenger
    {
        readonly List<(Type Type, Action<MvxMessage> Deliver)> subscriptions = new List<(Type, Action<MvxMessage>)>();

        /// <summary>Every message published, in order (the stand-in's record).</summary>
        public List<MvxMessage> Published { get; } = new List<MvxMessage>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var subscription = (typeof(TMessage), (Action<MvxMessage>) (m => deliveryAction((TMessage) m)));
            lock (subscriptions)
                subscriptions.Add(subscription);
            // The delivery action stays strongly held until the token is disposed, while
            // MvvmCross's messenger holds it weakly by default.
            return new MvxSubscriptionToken(() => { lock (subscriptions) subscriptions.Remove(subscription); });
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<(Type Type, Action<MvxMessage> Deliver)> targets;
            lock (subscriptions) {
                Published.Add(message);
                targets = subscriptions.Where(s => s.Type == message.GetType()).ToList();
            }
            foreach (var target in targets)
                target.Deliver(message);
        }
    }

    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.IoCProvider.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
    }
}

namespace MvvmCross.Plugin.ResourceLoader
{
    public interface IMvxResourceLoader
    {
        string GetTextResource(string resourcePath);
    }
}

namespace MvvmCross.Plugin.ResourceLoader.Platforms.Android
{
    /// <summary>Reads the app's assets, which lie in the installed app's folder.</summary>
    public class MvxAndroidResourceLoader : IMvxResourceLoader
    {
        /// <summary>
        /// Reads a plain file under the app's directory, where MvvmCross's Android loader opens the
        /// resource through the Android asset manager.
        /// </summary>
        public string GetTextResource(string resourcePath) => File.ReadAllText(Path.Combine(global::Android.StandIn.Device.AppDirectory, resourcePath));
    }

    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.IoCProvider.RegisterSingleton<IMvxResourceLoader>(new MvxAndroidResourceLoader());
    }
}

namespace MvvmCross.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize() { }

        protected void RegisterCustomAppStart<TMvxAppStart>() where TMvxAppStart : class, IMvxAppStart =>
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMvxAppStart, TMvxAppStart>();
    }

    public interface IMvxAppStart
    {
        bool IsStarted { get; }
        Task StartAsync(object? hint = null);
    }

    public abstract class MvxAppStart : IMvxAppStart
    {
        public bool IsStarted { get; private set; }

        public Task StartAsync(object? hint = null)
        {
            // The flag is set with no guard, so a second call navigates again; MvvmCross lets only
            // the first call start and runs the app's startup before it navigates.
            IsStarted = true;
            return NavigateToFirstViewModel(hint);
        }

        protected abstract Task NavigateToFirstViewModel(object? hint = null);
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType) { ViewModelType = viewModelType; }
        public Type ViewModelType { get; }
        public IDictionary<string, string> PresentationValues { get; set; } = new Dictionary<string, string>();
    }
}

namespace MvvmCross.Core
{
    public static class MvxSetupExtensions
    {
        public static void RegisterSetupType<TMvxSetup>(this object platformApplication) where TMvxSetup : MvxAndroidSetup =>
            MvxAndroidSetupSingleton.SetupType = typeof(TMvxSetup);
    }
}

namespace MvvmCross.Platforms.Android.Presenters
{
    public interface IMvxAndroidViewPresenter
    {
        Task<bool> Show(MvxViewModelRequest request);
    }
}

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidApplication : global::Android.App.Application
    {
        protected MvxAndroidApplication(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>The one setup of the app's process, of the type that the application registered.</summary>
    public static class MvxAndroidSetupSingleton
    {
        static MvxAndroidSetup? instance;

        static MvxAndroidSetupSingleton() => global::Android.StandIn.Device.Resetting += () => instance = null;

        internal static Type? SetupType { get; set; }

        public static MvxAndroidSetup EnsureSingletonAvailable(Context applicationContext)
        {
            instance ??= (MvxAndroidSetup) Activator.CreateInstance(SetupType ?? throw new InvalidOperationException("No setup type registered"))!;
            instance.ApplicationContext = applicationContext;
            return instance;
        }
    }

    public abstract class MvxAndroidSetup
    {
        bool initialized;

        public Context ApplicationContext { get; internal set; } = global::Android.App.Application.Context;

        /// <summary>Logging, the container and its defaults, plug-ins, the app, the presenter, then the last chance.</summary>
        public void EnsureInitialized()
        {
            if (initialized)
                return;
            initialized = true;
            // Runs in one pass on the calling thread and registers only what follows, while
            // MvvmCross's setup has primary and secondary steps and also registers services such
            // as navigation and the view dispatcher.
            var ioc = new MvxIoCContainer();
            Mvx.IoCProvider = ioc;
            ioc.RegisterSingleton<IMvxIoCProvider>(ioc);
            var loggerFactory = CreateLogFactory();
            loggerFactory.AddProvider(CreateLogProvider());
            ioc.RegisterSingleton(loggerFactory);
            ioc.RegisterType(typeof(ILogger<>), typeof(Logger<>));
            RegisterDefaultSetupDependencies(ioc);
            LoadPlugins(ioc.Resolve<IMvxPluginManager>());
            var app = CreateApp();
            ioc.RegisterSingleton(app);
            app.Initialize();
            ioc.RegisterSingleton(CreateViewPresenter());
            InitializeLastChance(ioc);
        }

        protected virtual void RegisterDefaultSetupDependencies(IMvxIoCProvider iocProvider) =>
            iocProvider.RegisterSingleton<IMvxPluginManager>(new MvxPluginManager());

        /// <summary>
        /// Loads nothing by default, where MvvmCross loads the plug-ins marked with its plug-in
        /// attribute in the app's assemblies.
        /// </summary>
        public virtual void LoadPlugins(IMvxPluginManager pluginManager) { }
        protected abstract IMvxApplication CreateApp();
        protected abstract IMvxAndroidViewPresenter CreateViewPresenter();
        protected abstract ILoggerProvider CreateLogProvider();
        protected abstract ILoggerFactory CreateLogFactory();
        protected virtual void InitializeLastChance(IMvxIoCProvider iocProvider) { }
    }
}

namespace MvvmCross.Forms.Core
{
    public class MvxFormsApplication : Xamarin.Forms.Application { }
}

namespace MvvmCross.Forms.Platforms.Android.Core
{
    public interface IMvxFormsAndroidSetup
    {
        Xamarin.Forms.Application FormsApplication { get; }
    }

    public abstract class MvxFormsAndroidSetup<TApplication, TFormsApplication> : MvxAndroidSetup, IMvxFormsAndroidSetup
        where TApplication : class, IMvxApplication, new()
        where TFormsApplication : Xamarin.Forms.Application, new()
    {
        Xamarin.Forms.Application? formsApplication;

        public virtual Xamarin.Forms.Application FormsApplication
        {
            get {
                if (!Xamarin.Forms.Platform.Android.Forms.IsInitialized)
                    Xamarin.Forms.Platform.Android.Forms.Init(ApplicationContext, null);
                return formsApplication ??= new TFormsApplication();
            }
        }

        public virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly, typeof(TFormsApplication).Assembly }.Distinct();

        protected override IMvxApplication CreateApp() => new TApplication();
    }
}

namespace MvvmCross.Forms.Presenters
{
    public interface IMvxFormsViewPresenter
    {
        Xamarin.Forms.Application FormsApplication { get; }
        IEnumerable<Assembly> ViewAssemblies { get; }
        MvxFormsPagePresenter FormsPagePresenter { get; set; }
    }

    /// <summary>Shows the page of a view model (its name with Page for ViewModel) on the app's navigation stack.</summary>
    public class MvxFormsPagePresenter
    {
        public MvxFormsPagePresenter(IMvxFormsViewPresenter platformPresenter) { PlatformPresenter = platformPresenter; }

        public IMvxFormsViewPresenter PlatformPresenter { get; }

        public virtual async Task<bool> Show(MvxViewModelRequest request)
        {
            var pageName = request.ViewModelType.Name.Replace("ViewModel", "Page");
            var pageType = PlatformPresenter.ViewAssemblies.Append(request.ViewModelType.Assembly).SelectMany(a => a.GetTypes())
                .First(t => t.Name == pageName && typeof(Page).IsAssignableFrom(t));
            var page = (Page) Activator.CreateInstance(pageType)!;
            // The view model is built directly by IoCConstruct, so no view model lifecycle runs as
            // it would through MvvmCross's view model loader.
            page.BindingContext = Mvx.IoCProvider.IoCConstruct(request.ViewModelType);
            var application = PlatformPresenter.FormsApplication;
            if (application.MainPage is NavigationPage navigation)
                await navigation.PushAsync(page);
            else
                application.MainPage = new NavigationPage(page);
            return true;
        }
    }
}

namespace MvvmCross.Forms.Platforms.Android.Presenters
{
    public class MvxFormsAndroidViewPresenter : IMvxAndroidViewPresenter, IMvxFormsViewPresenter
    {
        public MvxFormsAndroidViewPresenter(IEnumerable<Assembly> viewAssemblies, Xamarin.Forms.Application formsApplication)
        {
            ViewAssemblies = viewAssemblies;
            FormsApplication = formsApplication;
            FormsPagePresenter = new MvxFormsPagePresenter(this);
        }

        public IEnumerable<Assembly> ViewAssemblies { get; }
        public Xamarin.Forms.Application FormsApplication { get; }
        public MvxFormsPagePresenter FormsPagePresenter { get; set; }

        public virtual Task<bool> Show(MvxViewModelRequest request) => FormsPagePresenter.Show(request);
    }
}

namespace MvvmCross.Forms.Platforms.Android.Views
{
    /// <summary>Initialises MvvmCross's setup, then Forms with the setup's application, then runs the app start with its hint.</summary>
    public class MvxFormsAppCompatActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        MvxAndroidSetup? setup;

        protected override void OnCreate(Bundle? bundle)
        {
            setup = MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext);
            setup.EnsureInitialized();
            base.OnCreate(bundle);
            InitializeForms(bundle);
            if (Mvx.IoCProvider.TryResolve<IMvxAppStart>(out var start) && !start.IsStarted)
                start.StartAsync(GetAppStartHint(bundle));
        }

        public virtual void InitializeForms(Bundle? bundle)
        {
            Xamarin.Forms.Platform.Android.Forms.Init(this, bundle);
            LoadApplication(((MvvmCross.Forms.Platforms.Android.Core.IMvxFormsAndroidSetup) setup!).FormsApplication);
        }

        protected virtual object? GetAppStartHint(object? hint = null) => hint;
    }
}
