// Part of the accounting framework stand-in (see SageManager.cs): the company data that the
// accounting system would hold, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework
{
    /// <summary>
    /// Data of one company, shared by every SageManager built for it. Its starting data is the JSON
    /// file named by SageConfig.DbName (relative to the program's folder): one array per
    /// data-model type, under the type's name.
    /// </summary>
    public class SageStore
    {
        private static readonly Dictionary<string, SageStore> stores = new Dictionary<string, SageStore>(StringComparer.OrdinalIgnoreCase);
        private readonly JObject data;
        private readonly Dictionary<string, object> tables = new Dictionary<string, object>();

        private SageStore(JObject data)
        {
            this.data = data;
        }

        public static SageStore For(SageConfig config)
        {
            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, config.DbName ?? string.Empty));
            lock (stores)
            {
                if (!stores.TryGetValue(path, out SageStore store))
                {
                    if (!File.Exists(path))
                    {
                        throw new FileNotFoundException($"La base [{config.DbName}] est introuvable.", path);
                    }
                    store = new SageStore(JObject.Parse(File.ReadAllText(path)));
                    stores.Add(path, store);
                }
                return store;
            }
        }

        public SageTable<T> Table<T>() where T : class
        {
            return Table<T>(typeof(T).Name);
        }

        public SageTable<T> Table<T>(string name) where T : class
        {
            lock (tables)
            {
                if (!tables.TryGetValue(name, out object table))
                {
                    table = new SageTable<T>(data[name]?.ToObject<List<T>>() ?? new List<T>());
                    tables.Add(name, table);
                }
                return (SageTable<T>)table;
            }
        }
    }

    /// <summary>
    /// Rows of one type, read with the criteria, orders and paging that the services pass.
    /// </summary>
    public class SageTable<T> where T : class
    {
        private readonly List<T> rows;

        public SageTable(List<T> rows)
        {
            this.rows = rows;
        }

        /// <summary>
        /// Rows matching the criteria, in the given order; rowsPerPage 0 gives every row, pages
        /// count from 1.
        /// </summary>
        public List<T> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            lock (rows)
            {
                IEnumerable<T> query = rows.Where(o => criteria == null || criteria.IsMatch(o));
                foreach (Order order in orders ?? new List<Order>())
                {
                    Func<T, object> key = o => Criteria.GetValue(o, order.FieldName);
                    IOrderedEnumerable<T> sorted = query as IOrderedEnumerable<T>;
                    if (order.OrderType == WebServices100.Model.DataContract.OrderType.Descending)
                        query = sorted == null ? query.OrderByDescending(key, Comparer<object>.Default) : sorted.ThenByDescending(key, Comparer<object>.Default);
                    else
                        query = sorted == null ? query.OrderBy(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default);
                }
                if (rowsPerPage > 0)
                {
                    query = query.Skip((Math.Max(pageNumber, 1) - 1) * rowsPerPage).Take(rowsPerPage);
                }
                return query.ToList();
            }
        }

        public int GetCount(Criteria criteria)
        {
            return GetList(criteria).Count;
        }

        public T Find(Func<T, bool> match)
        {
            lock (rows)
            {
                return rows.FirstOrDefault(match);
            }
        }

        public List<T> FindAll(Func<T, bool> match)
        {
            lock (rows)
            {
                return rows.Where(match).ToList();
            }
        }

        /// <summary>
        /// Stores the item; an Id property still at zero gets the next number.
        /// </summary>
        public T Insert(T item)
        {
            lock (rows)
            {
                PropertyInfo id = typeof(T).GetProperty("Id");
                if (id != null && id.CanWrite && Convert.ToInt64(id.GetValue(item) ?? 0) == 0 && (id.PropertyType == typeof(int) || id.PropertyType == typeof(short)))
                {
                    long next = rows.Select(o => Convert.ToInt64(id.GetValue(o))).DefaultIfEmpty(0).Max() + 1;
                    id.SetValue(item, Convert.ChangeType(next, id.PropertyType));
                }
                rows.Add(item);
                return item;
            }
        }

        /// <summary>
        /// Replaces the first row that matches; an unknown row is an error.
        /// </summary>
        public T Update(Func<T, bool> match, T item)
        {
            lock (rows)
            {
                int index = rows.FindIndex(o => match(o));
                if (index < 0)
                {
                    throw new InvalidOperationException($"{typeof(T).Name} introuvable.");
                }
                rows[index] = item;
                return item;
            }
        }

        public int Delete(Func<T, bool> match)
        {
            lock (rows)
            {
                return rows.RemoveAll(o => match(o));
            }
        }
    }
}
