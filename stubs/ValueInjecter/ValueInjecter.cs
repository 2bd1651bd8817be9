// Stand-in for the Omu.ValueInjecter library, which no registry serves: the members the mappers
// call. Objects are copied property by property where the names and the types are the same.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Omu.ValueInjecter.Injections;

namespace Omu.ValueInjecter
{
    public static class Mapper
    {
        private static readonly Dictionary<Tuple<Type, Type>, Func<object, object, object>> maps = new Dictionary<Tuple<Type, Type>, Func<object, object, object>>();

        public static MapperInstance Instance { get; } = new MapperInstance();

        /// <summary>
        /// Registers the map from TSource to TResult; a later registration replaces an earlier one.
        /// </summary>
        public static void AddMap<TSource, TResult>(Func<TSource, TResult> map)
        {
            AddMap<TSource, TResult>((source, tag) => map(source));
        }

        public static void AddMap<TSource, TResult>(Func<TSource, object, TResult> map)
        {
            lock (maps)
            {
                maps[Tuple.Create(typeof(TSource), typeof(TResult))] = (source, tag) => map((TSource)source, tag);
            }
        }

        public static TResult Map<TResult>(object source)
        {
            return Instance.Map<TResult>(source);
        }

        /// <summary>
        /// Uses the map registered for TSource and TResult, which receives the tag.
        /// </summary>
        public static TResult Map<TSource, TResult>(TSource source, object tag = null)
        {
            Func<object, object, object> map = Find(typeof(TSource), typeof(TResult));
            if (map != null)
            {
                return (TResult)map(source, tag);
            }
            TResult result = Activator.CreateInstance<TResult>();
            result.InjectFrom(source);
            return result;
        }

        internal static Func<object, object, object> Find(Type source, Type result)
        {
            lock (maps)
            {
                maps.TryGetValue(Tuple.Create(source, result), out Func<object, object, object> map);
                return map;
            }
        }
    }

    public class MapperInstance
    {
        public TResult Map<TResult>(object source)
        {
            Func<object, object, object> map = Mapper.Find(source.GetType(), typeof(TResult));
            if (map != null)
            {
                return (TResult)map(source, null);
            }
            TResult result = Activator.CreateInstance<TResult>();
            result.InjectFrom(source);
            return result;
        }
    }

    public static class ObjectExtensions
    {
        public static object InjectFrom(this object target, object source)
        {
            return new LoopInjection().Map(source, target);
        }

        public static object InjectFrom(this object target, IValueInjection injection, object source)
        {
            return injection.Map(source, target);
        }
    }

    public interface IValueInjection
    {
        object Map(object source, object target);
    }
}

namespace Omu.ValueInjecter.Injections
{
    /// <summary>
    /// Copies each readable public property of the source to the writable public property of the
    /// target with the same name and type.
    /// </summary>
    public class LoopInjection : IValueInjection
    {
        protected string[] ignoredProps;

        public LoopInjection()
        {
        }

        public LoopInjection(string[] ignoredProps)
        {
            this.ignoredProps = ignoredProps;
        }

        public object Map(object source, object target)
        {
            if (source != null)
            {
                this.Inject(source, target);
            }
            return target;
        }

        protected virtual void Inject(object source, object target)
        {
            foreach (PropertyInfo sp in source.GetType().GetProperties().Where(o => o.CanRead && o.GetIndexParameters().Length == 0))
            {
                if (ignoredProps != null && ignoredProps.Contains(sp.Name)) continue;
                PropertyInfo tp = target.GetType().GetProperty(sp.Name);
                if (tp != null && tp.GetSetMethod() != null && MatchTypes(sp.PropertyType, tp.PropertyType))
                {
                    SetValue(source, target, sp, tp);
                }
            }
        }

        protected bool MatchTypes(Type source, Type target)
        {
            return source == target;
        }

        protected void SetValue(object source, object target, PropertyInfo sp, PropertyInfo tp)
        {
            tp.SetValue(target, sp.GetValue(source));
        }
    }
}
