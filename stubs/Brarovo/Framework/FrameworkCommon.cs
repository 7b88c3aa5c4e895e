// Stand-in for the host application's framework (Brarovo.Framework.Common): logging, paths, ids, service calls, extensions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using log4net;

namespace Brarovo.Framework.Common
{
    public class LogFactory
    {
        public static LogFactory Instance { get; } = new LogFactory();

        public ILog GetLogger<T>() => LogManager.GetLogger(typeof(T));

        public ILog GetLogger(Type type) => LogManager.GetLogger(type);
    }

    public static class Config
    {
        /// <summary>The user's data folder of the host: BRAROVO_HOME, else ~/Brarovo; created when missing.</summary>
        public static string HomePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("BRAROVO_HOME");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Brarovo");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class GuidGenerator
    {
        public static Guid Next() => Guid.NewGuid();
    }

    public static class FileHelper
    {
        /// <summary>Replaces every character not allowed in a file name by <paramref name="replacement"/>.</summary>
        public static string NormalizeFileName(string fileName, char replacement)
        {
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { ':', '*', '?', '"', '<', '>', '|', '\\', '/' }).ToArray();
            return new string(fileName.Select(c => invalid.Contains(c) ? replacement : c).ToArray());
        }
    }

    public static class VsHelper
    {
        public static bool IsDesigntime => LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }

    /// <summary>A prepared server call; an async call helper runs it.</summary>
    public class ServiceCall<T>
    {
        private readonly Func<T> call;

        public ServiceCall(Func<T> call)
        {
            this.call = call;
        }

        public T Invoke() => call();
    }

    /// <summary>Runs a server call, telling the user of a failure; Value holds the result of the last successful call.</summary>
    public interface IAsyncCallHelper<T>
    {
        T Value { get; }

        bool Call(ServiceCall<T> call);

        bool Call(ServiceCall<T> call, bool showProgress);
    }

    public static class ServiceClientFactory
    {
        public static global::Brarovo.Server.AlcoholService AlcoholService { get; } = new global::Brarovo.Server.AlcoholService();

        public static global::Brarovo.Server.EgaisEntitiesService EgaisEntitiesService { get; } = new global::Brarovo.Server.EgaisEntitiesService();

        public static global::Brarovo.Server.EgaisDeclarationService EgaisDeclarationService { get; } = new global::Brarovo.Server.EgaisDeclarationService();
    }

    public static class CollectionExtensions
    {
        /// <summary>Replaces the collection's content with the items.</summary>
        public static void Set<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            var list = items == null ? new List<T>() : items.ToList();
            collection.Clear();
            foreach (var item in list)
            {
                collection.Add(item);
            }
        }

        public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue) =>
            dictionary.TryGetValue(key, out var value) ? value : defaultValue;

        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> factory)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = factory(key);
                dictionary.Add(key, value);
            }
            return value;
        }

        public static bool NotIn<T>(this T item, params T[] values) => !values.Contains(item);

        public static bool IsEmpty(this Guid id) => id == Guid.Empty;

        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);

        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);
    }
}

namespace Brarovo.UI
{
    /// <summary>A model behind a control, handed out by type. In Brarovo.UI, not Brarovo.Framework.Common: BeerDeclarationControl
    /// uses it without importing any namespace but its own (Brarovo.UI.AlcoholTurnover) and its parents.</summary>
    public interface IModelAdapter
    {
        T GetModel<T>() where T : class;
    }
}
