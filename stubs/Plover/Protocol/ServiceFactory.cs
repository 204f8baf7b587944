// Replaces, for this program only, the framework's service locator
// (ZENROVIA.Plover.Protocol.ServiceFactory). GetService<T>() reads the App.config appSettings
// entry whose key is typeof(T).FullName and whose value is an assembly-qualified type name,
// creates that type once and returns the same instance afterwards.
using System;
using System.Collections.Generic;
using System.Configuration;

namespace ZENROVIA.Plover.Protocol
{
    public sealed class ServiceFactory
    {
        public static ServiceFactory Instance { get; } = new ServiceFactory();

        private readonly Dictionary<string, object> services = new Dictionary<string, object>();

        private ServiceFactory() { }

        public T GetService<T>()
        {
            string key = typeof(T).FullName;
            lock (services)
            {
                object service;
                if (!services.TryGetValue(key, out service))
                {
                    string typeName = ConfigurationManager.AppSettings[key];
                    if (string.IsNullOrWhiteSpace(typeName))
                        throw new InvalidOperationException("App.config appSettings has no entry for the service key \"" + key + "\".");
                    Type type = Type.GetType(typeName.Trim(), false);
                    if (type == null)
                        throw new InvalidOperationException("The type \"" + typeName + "\" configured for the service key \"" + key + "\" could not be loaded.");
                    try
                    {
                        service = Activator.CreateInstance(type);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException("The service for key \"" + key + "\" (" + typeName + ") could not be created: " + (ex.InnerException ?? ex).Message, ex);
                    }
                    if (!(service is T))
                        throw new InvalidOperationException("The type \"" + typeName + "\" configured for the service key \"" + key + "\" does not implement " + key + ".");
                    services.Add(key, service);
                }
                return (T)service;
            }
        }
    }
}
