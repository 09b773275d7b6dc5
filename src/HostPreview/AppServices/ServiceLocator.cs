using System;
using System.Collections.Generic;

namespace HostPreview.AppServices
{
    /// <summary>
    /// Holds the application services, one for each type under which it is registered.
    /// </summary>
    public static class ServiceLocator
    {
        private static readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

        /// <summary>
        /// Registers a service under the type T, replacing the one registered before.
        /// </summary>
        /// <param name="service">The service.</param>
        public static void Register<T>(T service)
        {
            lock (m_services)
            {
                m_services[typeof(T)] = service;
            }
        }

        /// <summary>
        /// Gets the service registered under the type T.
        /// </summary>
        /// <returns>The registered service.</returns>
        public static T Get<T>()
        {
            lock (m_services)
            {
                return (T)m_services[typeof(T)];
            }
        }
    }
}
