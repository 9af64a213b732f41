// Stand-in for TinyIoC as Nancy 1.x carries it (Nancy.TinyIoc), which is not served: interfaces map to
// the first implementing class found in the loaded assemblies (one instance each); any other class is
// built anew with its widest constructor, its parameters resolved the same way.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Nancy.TinyIoc
{
    public class TinyIoCContainer
    {
        private readonly ConcurrentDictionary<Type, Type> _implementations = new ConcurrentDictionary<Type, Type>();
        private readonly ConcurrentDictionary<Type, object> _instances = new ConcurrentDictionary<Type, object>();

        public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

        public void AutoRegister()
        {
            var classes = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(TypesOf)
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters);
            foreach (var type in classes)
            foreach (var contract in type.GetInterfaces())
                _implementations.TryAdd(contract, type);
        }

        public T Resolve<T>() => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            // An interface asked for before AutoRegister (or from an assembly loaded since) is looked up then.
            if (type.IsAbstract && !_implementations.ContainsKey(type))
                AutoRegister();
            return _implementations.TryGetValue(type, out var implementation)
                ? _instances.GetOrAdd(implementation, Construct)
                : Construct(type);
        }

        private object Construct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault()
                              ?? throw new InvalidOperationException($"Unable to resolve type: {type.FullName}");
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }

        internal static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
