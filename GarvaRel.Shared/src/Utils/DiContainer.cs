/*
 * Provides a small registry keyed by type. Each registered type maps to one factory, which decides
 * whether Resolve returns a fixed instance, a new object on every call, or one object built on
 * first use. Default exposes a single shared static container.
 */
using System;
using System.Collections.Generic;

namespace GarvaRel.Shared.Utils
{
    /// <summary>
    /// Returns the object given at registration on every Create.
    /// </summary>
    internal class SingletonFactory : IFactory
    {
        private readonly object instance;

        public SingletonFactory(object instance)
        {
            this.instance = instance;
        }

        public object Create()
        {
            return instance;
        }
    }

    internal class Factory : IFactory
    {
        private readonly Func<object> factoryMethod;
        public Factory(Func<object> factoryMethod)
        {
            this.factoryMethod = factoryMethod;
        }

        /// <summary>
        /// Invokes the delegate on every call, so each Resolve gets a new result.
        /// </summary>
        public object Create()
        {
            return factoryMethod.Invoke();
        }
    }

    internal class LazySingletonFactory : IFactory
    {
        private readonly Lazy<object> instance;
        public LazySingletonFactory(Func<object> factoryMethod)
        {
            // Lazy<object> runs the delegate only on the first Create and returns the cached value
            // after that; in its default mode only one thread runs the delegate.
            this.instance = new Lazy<object>(factoryMethod);
        }

        public object Create()
        {
            return instance.Value;
        }
    }

    public class DiContainer
    {
        private readonly Dictionary<Type, IFactory> factories;
        private static DiContainer defaultContainer = new DiContainer();

        public static DiContainer Default => defaultContainer;

        public DiContainer()
        {
            this.factories = new Dictionary<Type, IFactory>();
        }

        public TDependency Resolve<TDependency>()
        {
            // An unregistered type throws instead of returning a default value.
            if (!factories.TryGetValue(typeof(TDependency), out IFactory factory))
                throw new InvalidOperationException($"Type {typeof(TDependency)} was not registered");
            return (TDependency)(factory.Create());
        }

        public void RegisterSingeInstanceInitializer<TDependency>(Func<TDependency> factoryMethod)
        {
            Func<object> func = () => factoryMethod.Invoke();
            // Dictionary.Add throws ArgumentException if the type is already registered, and the
            // same holds for all three Register methods; to replace an entry, call DeRegister
            // first.
            factories.Add(typeof(TDependency), new LazySingletonFactory(func));
        }

        public void RegisterInitializer<TDependency>(Func<TDependency> factoryMethod)
        {
            Func<object> func = () => factoryMethod.Invoke();
            factories.Add(typeof(TDependency), new Factory(func));
        }

        public void Register<TDependency>(TDependency instance)
        {
            factories.Add(typeof(TDependency), new SingletonFactory(instance));
        }

        public void DeRegister<TDependency>(TDependency instance)
        {
            // Removes by type only; the instance argument is not used, and removing an
            // unregistered type does nothing.
            factories.Remove(typeof(TDependency));
        }
    }
}
