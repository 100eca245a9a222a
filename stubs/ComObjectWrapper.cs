// Stand-in for the runtime's COM event routing, which .NET has only on Windows. Like the
// runtime's wrapper of a COM object, it hands out the object's _X_Event interfaces: the provider
// named by an interface's ComEventInterface attribute is created once per interface with the
// object as argument, and += and -= go to its add_ and remove_ methods. Release disposes the
// providers, as releasing the runtime's wrapper does.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Stubs
{
    public sealed class ComObjectWrapper
    {
        readonly object comObject;
        readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

        public ComObjectWrapper(object comObject)
        {
            this.comObject = comObject;
        }

        public T Events<T>() => (T)Events(typeof(T));

        public object Events(Type eventInterface)
        {
            if (!providers.TryGetValue(eventInterface, out object provider))
            {
                Type providerType = eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                provider = Activator.CreateInstance(providerType, comObject);
                providers.Add(eventInterface, provider);
            }
            object events = DispatchProxy.Create(eventInterface, typeof(EventRouter));
            ((EventRouter)events).provider = provider;
            return events;
        }

        public void Release()
        {
            foreach (IDisposable provider in providers.Values)
            {
                provider.Dispose();
            }
            providers.Clear();
        }

        public class EventRouter : DispatchProxy
        {
            internal object provider;

            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                provider.GetType().GetMethod(targetMethod.Name)
                    .Invoke(provider, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
