// Stand-in for Prism's container abstraction (Prism.Ioc); Prism.Unity.Forms implements it on
// the served Unity container.
using System;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        /// <summary>A new instance at each resolve; with a name, a named registration.</summary>
        void Register(Type from, Type to, string name = null);
        void RegisterSingleton(Type from, Type to);
        void RegisterInstance(Type type, object instance);
    }

    public interface IContainerProvider
    {
        object Resolve(Type type, string name = null);
    }

    public interface IContainerExtension : IContainerRegistry, IContainerProvider { }

    public static class ContainerExtensions
    {
        public static void Register<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.Register(typeof(TFrom), typeof(TTo));

        public static void RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static void RegisterInstance<T>(this IContainerRegistry registry, T instance) =>
            registry.RegisterInstance(typeof(T), instance);

        /// <summary>NavigateAsync(name) shows a new TView; the name defaults to the class name.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry registry, string name = null) where TView : Page =>
            registry.Register(typeof(object), typeof(TView), name ?? typeof(TView).Name);

        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));
    }
}
