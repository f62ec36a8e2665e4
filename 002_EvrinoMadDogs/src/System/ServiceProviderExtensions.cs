/*
 * Typed lookups over IServiceProvider. Both throw on a null provider or a result of the wrong
 * type; Resolve also throws when nothing is found, while ResolveOptional returns null instead.
 */
using System;

namespace System
{
    public static class ServiceProviderExtensions
    {
        public static T Resolve<T>(this IServiceProvider serviceProvider) where T : class
        {
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            var service = serviceProvider.GetService(typeof(T));
            if (service == null) throw new InvalidOperationException($"Unable to resolve service of type '{typeof(T)}' in '{serviceProvider.GetType().Name}' service provider.");
            // This check turns a provider that returned an object that is not a T into a named
            // error, rather than an InvalidCastException at the cast below.
            if (!(service is T)) throw new InvalidOperationException($"Resolved service '{service.GetType().Name}' doesn't implement required type '{typeof(T).Name}'.");

            return (T)service;
        }

        public static T ResolveOptional<T>(this IServiceProvider serviceProvider) where T : class
        {
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            var service = serviceProvider.GetService(typeof(T));
            // A missing service is not an error here; only a wrong-typed result still throws.
            if (service == null) return null;
            if (!(service is T)) throw new InvalidOperationException($"Resolved service '{service.GetType().Name}' doesn't implement required type '{typeof(T).Name}'.");

            return (T)service;
        }
    }
}
