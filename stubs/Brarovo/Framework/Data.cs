// Stand-in for the host application's data layer (Brarovo.Framework.Data): entity lookup and an XML-serializable dictionary.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Brarovo.Server;

namespace Brarovo.Framework.Data
{
    /// <summary>Entities of the host, read from the stand-in data file (see Brarovo.Server.DataStore).</summary>
    public class EntityManager
    {
        public static EntityManager INSTANCE { get; } = new EntityManager();

        /// <summary>The entity of type T with the id, or null.</summary>
        public T Get<T>(Guid id) where T : class => GetAll<T>().FirstOrDefault(e => e is Brarovo.Data.Entity entity && entity.Id == id);

        public IEnumerable<T> GetAll<T>() where T : class => DataStore.Current.Entities.OfType<T>();
    }

    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public void AddRange(IEnumerable<KeyValuePair<TKey, TValue>> pairs)
        {
            foreach (var pair in pairs)
            {
                Add(pair.Key, pair.Value);
            }
        }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));
            var empty = reader.IsEmptyElement;
            reader.Read();
            if (empty) return;
            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                Add(key, value);
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));
            foreach (var pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}

namespace Brarovo.Framework.Attributes.JetBrains
{
    /// <summary>Marks a member without side effects (code annotation only).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class PureAttribute : Attribute
    {
    }
}
