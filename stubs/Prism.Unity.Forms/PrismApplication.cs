// Stand-in for Prism.Unity.Forms' PrismApplication: builds a Unity container, runs the platform
// initializer's and the app's RegisterTypes, then OnInitialized; view models are resolved from the
// container and pages are shown through one PageNavigationService.
using System;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using Unity;
using Unity.Lifetime;
using Xamarin.Forms;

namespace Prism.Unity
{
    public abstract class PrismApplication : Application
    {
        protected PrismApplication() : this(null) { }

        protected PrismApplication(IPlatformInitializer initializer)
        {
            Container = new UnityContainerExtension(new UnityContainer());
            NavigationService = new PageNavigationService(this, name =>
                Container.Resolve(typeof(object), name) as Page ?? throw new ArgumentException($"No page is registered for navigation as {name}"));
            Container.RegisterInstance<INavigationService>(NavigationService);
            ViewModelLocationProvider.SetDefaultViewModelFactory((view, type) => Container.Resolve(type));
            initializer?.RegisterTypes(Container);
            RegisterTypes(Container);
            OnInitialized();
        }

        public IContainerExtension Container { get; }

        public INavigationService NavigationService { get; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }

    class UnityContainerExtension : IContainerExtension
    {
        readonly IUnityContainer container;

        public UnityContainerExtension(IUnityContainer container) => this.container = container;

        public void Register(Type from, Type to, string name = null) => container.RegisterType(from, to, name);

        public void RegisterSingleton(Type from, Type to) => container.RegisterType(from, to, new ContainerControlledLifetimeManager());

        public void RegisterInstance(Type type, object instance) => container.RegisterInstance(type, instance);

        public object Resolve(Type type, string name = null) => container.Resolve(type, name);
    }
}
