/*
 * Wraps a caller-supplied delegate as an IFactory; Construct forwards its helper argument to that
 * delegate and returns its result.
 */
using IxneVio.Repository.Data.Factory.Interfaces;
using System;
namespace Ac.Revit.SmartBrowserDock.Common.Construction
{
    public class QuickFactory<T, THeper> : IFactory<T, THeper>
    {
        private Func<THeper, T> _factoryMethod;
        
        public QuickFactory(Func<THeper, T> factoryMethod)
        {
            // Rejecting null up front keeps Construct free of null checks.
            if (factoryMethod == null)
            {
                throw new ArgumentNullException("factoryMethod");
            }
            _factoryMethod = factoryMethod;
        }
        public T Construct(THeper helper)
        {
            return _factoryMethod.Invoke(helper);
        }
    }
}
