// Stand-in of the Autofac.Extras.CommonServiceLocator package for this machine, written from the app's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Autofac;
using CommonServiceLocator;

namespace Autofac.Extras.CommonServiceLocator
{
    /// <summary>A common service locator that resolves from an Autofac container.</summary>
    public class AutofacServiceLocator : ServiceLocatorImplBase
    {
        private readonly IComponentContext _container;

        public AutofacServiceLocator(IComponentContext container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
        }

        protected override object DoGetInstance(Type serviceType, string key)
            => key == null ? _container.Resolve(serviceType) : _container.ResolveNamed(key, serviceType);

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            var all = (IEnumerable)_container.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));
            foreach (var instance in all)
                yield return instance;
        }
    }
}
