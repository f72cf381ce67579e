// Stand-in for the maker's Brinofen.Common library, which cannot be had here: the
// attribute-driven collection that creates one instance of every marked class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Brinofen.Common
{
    /// <summary>
    /// Marks a class that AutoCreateCollection creates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class AutoCreateAttribute : Attribute
    {
    }

    /// <summary>
    /// Something that fills itself with its default contents.
    /// </summary>
    public interface ICreate
    {
        void Create();
    }

    /// <summary>
    /// Holds one instance of every non-abstract [AutoCreate] class of an assembly that is a T;
    /// Create is left to the owner.
    /// </summary>
    public class AutoCreateCollection<T>
    {
        protected Dictionary<Type, T> _dic = new Dictionary<Type, T>();

        /// <param name="assembly">The assembly searched.</param>
        /// <param name="nameSpace">Only classes of this namespace, or all when null.</param>
        public AutoCreateCollection(Assembly assembly, string nameSpace)
        {
            foreach (Type type in assembly.GetTypes())
            {
                if (!type.IsClass || type.IsAbstract || !typeof(T).IsAssignableFrom(type)
                    || type.GetCustomAttribute<AutoCreateAttribute>(false) == null
                    || (nameSpace != null && type.Namespace != nameSpace))
                {
                    continue;
                }
                _dic[type] = (T)Activator.CreateInstance(type, true);
            }
        }

        /// <summary>
        /// The instance of TItem, or the default value when the collection holds none.
        /// </summary>
        public TItem Get<TItem>() where TItem : T
        {
            return _dic.TryGetValue(typeof(TItem), out T item) ? (TItem)item : default;
        }
    }
}
