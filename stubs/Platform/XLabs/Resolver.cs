// Stand-in for XLabs.Ioc's Resolver (XLabs is not served by NuGet): the app registers an instance, and
// Resolve gives it back, or null when nothing is registered.
using System;
using System.Collections.Generic;

namespace XLabs.Ioc
{
    public static class Resolver
    {
        static readonly Dictionary<Type, object> Instances = new Dictionary<Type, object>();

        public static void Register<T>(T instance) where T : class
        {
            lock (Instances)
                Instances[typeof(T)] = instance;
        }

        public static T Resolve<T>() where T : class
        {
            object instance;
            lock (Instances)
                return Instances.TryGetValue(typeof(T), out instance) ? (T)instance : null;
        }
    }
}
