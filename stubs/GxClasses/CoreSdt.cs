// Stand-in for the GeneXus runtime (GxClasses): SDTs and collections with their JSON and XML,
// named by each SDT property's [XmlElement]/[XmlArray] attribute as the generated SDTs declare them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils
{
	public interface IGxJsonValue
	{
		object ToJsonValue( );
		void FromJsonValue( object value );
	}

	public static class GxJson
	{
		public static string Serialize( object value )
		{
			return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(value);
		}

		public static object Deserialize( string json )
		{
			if ( String.IsNullOrWhiteSpace(json) )
				return null;
			return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(json);
		}

		internal static object ToJson( object value )
		{
			if ( value is IGxJsonValue )
				return ((IGxJsonValue)value).ToJsonValue();
			if ( value is DateTime )
			{
				DateTime d = (DateTime)value;
				return d == DateTime.MinValue ? "0000-00-00T00:00:00" : d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			}
			return value;
		}

		internal static object FromJson( object json, Type type, object current, IGxContext context )
		{
			if ( typeof(IGxJsonValue).IsAssignableFrom(type) )
			{
				IGxJsonValue target = (IGxJsonValue)(current ?? CreateItem(type, context));
				target.FromJsonValue(json);
				return target;
			}
			string text = json == null ? "" : Convert.ToString(json, CultureInfo.InvariantCulture);
			if ( type == typeof(string) )
				return text;
			if ( type == typeof(bool) )
				return json is bool ? (bool)json : StringUtil.StrToBool(text);
			if ( type == typeof(DateTime) )
			{
				DateTime d;
				return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
			}
			return Convert.ChangeType(NumberUtil.Val(text, "."), type, CultureInfo.InvariantCulture);
		}

		internal static object CreateItem( Type type, IGxContext context )
		{
			object item = Activator.CreateInstance(type);
			if ( item is GxUserType )
				((GxUserType)item).context = context;
			return item;
		}

		internal static string Text( object value )
		{
			object v = ToJson(value);
			if ( v is bool )
				return (bool)v ? "true" : "false";
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}
	}

	[Serializable]
	public class GxUserType : IGxJsonValue
	{
		[XmlIgnore]
		public IGxContext context;

		/// <summary>
		/// In this stub SetDirty records nothing, whereas the GeneXus runtime's GxUserType keeps
		/// track of which fields were changed.
		/// </summary>
		protected void SetDirty( string name )
		{
		}

		static IEnumerable<KeyValuePair<string, PropertyInfo>> Members( Type type )
		{
			foreach ( PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance) )
			{
				var element = (XmlElementAttribute)Attribute.GetCustomAttribute(p, typeof(XmlElementAttribute));
				var array = (XmlArrayAttribute)Attribute.GetCustomAttribute(p, typeof(XmlArrayAttribute));
				string name = element != null ? element.ElementName : (array != null ? array.ElementName : null);
				if ( !String.IsNullOrEmpty(name) && p.CanRead )
					yield return new KeyValuePair<string, PropertyInfo>(name, p);
			}
		}

		public object ToJsonValue( )
		{
			var obj = new Dictionary<string, object>();
			foreach ( var m in Members(GetType()) )
				obj[m.Key] = GxJson.ToJson(m.Value.GetValue(this, null));
			return obj;
		}

		public void FromJsonValue( object value )
		{
			var obj = value as IDictionary<string, object>;
			if ( obj == null )
				return;
			foreach ( var m in Members(GetType()) )
			{
				object v;
				if ( obj.TryGetValue(m.Key, out v) && m.Value.CanWrite )
					m.Value.SetValue(this, GxJson.FromJson(v, m.Value.PropertyType, m.Value.GetValue(this, null), context), null);
			}
		}

		public string ToJSonString( bool includeState )
		{
			return GxJson.Serialize(ToJsonValue());
		}

		public string ToJSonString( bool includeState, bool includeNonInitialized )
		{
			return ToJSonString(includeState);
		}

		public bool FromJSonString( string json, object messages )
		{
			try
			{
				FromJsonValue(GxJson.Deserialize(json));
				return true;
			}
			catch ( ArgumentException )
			{
				return false;
			}
		}

		public string ToXml( bool includeHeader, bool includeState, string name, string ns )
		{
			var sb = new StringBuilder();
			using ( XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }) )
			{
				w.WriteStartElement(name, ns);
				WriteXml(w, ns);
				w.WriteEndElement();
			}
			return sb.ToString();
		}

		void WriteXml( XmlWriter w, string ns )
		{
			foreach ( var m in Members(GetType()) )
			{
				object v = m.Value.GetValue(this, null);
				w.WriteStartElement(m.Key, ns);
				if ( v is GxUserType )
					((GxUserType)v).WriteXml(w, ns);
				else if ( v is IEnumerable && !(v is string) )
					foreach ( object item in (IEnumerable)v )
					{
						w.WriteStartElement(item.GetType().Name.Substring(item.GetType().Name.LastIndexOf('_') + 1), ns);
						if ( item is GxUserType )
							((GxUserType)item).WriteXml(w, ns);
						else
							w.WriteString(GxJson.Text(item));
						w.WriteEndElement();
					}
				else
					w.WriteString(GxJson.Text(v));
				w.WriteEndElement();
			}
		}

		public bool FromXml( string xml, object messages, string name, string ns )
		{
			if ( String.IsNullOrWhiteSpace(xml) )
				return false;
			var doc = new XmlDocument();
			try
			{
				doc.LoadXml(xml);
			}
			catch ( XmlException )
			{
				return false;
			}
			ReadXml(doc.DocumentElement);
			return true;
		}

		void ReadXml( XmlElement e )
		{
			foreach ( var m in Members(GetType()) )
			{
				XmlElement child = null;
				foreach ( XmlNode n in e.ChildNodes )
					if ( n is XmlElement && n.LocalName == m.Key )
						child = (XmlElement)n;
				if ( child == null || !m.Value.CanWrite )
					continue;
				if ( typeof(GxUserType).IsAssignableFrom(m.Value.PropertyType) )
					((GxUserType)m.Value.GetValue(this, null)).ReadXml(child);
				else if ( !typeof(IGxJsonValue).IsAssignableFrom(m.Value.PropertyType) )
					m.Value.SetValue(this, GxJson.FromJson(child.InnerText, m.Value.PropertyType, null, context), null);
			}
		}
	}

	// A collection of SDT items; Item(i) counts from 1.
	[Serializable]
	public class GXBaseCollection<T> : IGxJsonValue, IEnumerable where T : GxUserType
	{
		protected List<T> items = new List<T>();
		protected IGxContext context;

		public GXBaseCollection( )
		{
		}

		public GXBaseCollection( IGxContext context, string itemName, string ns )
		{
			this.context = context;
		}

		public int Count { get { return items.Count; } }

		public T Item( int i )
		{
			return items[i - 1];
		}

		public void Add( T item, int idx )
		{
			if ( idx <= 0 || idx > items.Count )
				items.Add(item);
			else
				items.Insert(idx - 1, item);
		}

		public void Clear( )
		{
			items.Clear();
		}

		public IEnumerator GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		public object ToJsonValue( )
		{
			return items.ConvertAll(i => i.ToJsonValue()).ToArray();
		}

		public void FromJsonValue( object value )
		{
			items.Clear();
			if ( value is IEnumerable && !(value is string) && !(value is IDictionary) )
				foreach ( object o in (IEnumerable)value )
				{
					T item = (T)GxJson.CreateItem(typeof(T), context);
					item.FromJsonValue(o);
					items.Add(item);
				}
		}

		public string ToJSonString( bool includeState )
		{
			return GxJson.Serialize(ToJsonValue());
		}

		public bool FromJSonString( string json, object messages )
		{
			try
			{
				FromJsonValue(GxJson.Deserialize(json));
				return true;
			}
			catch ( ArgumentException )
			{
				items.Clear();
				return false;
			}
		}
	}

	// A collection of simple values; GetString(i) counts from 1.
	[Serializable]
	public class GxSimpleCollection<T> : IGxJsonValue, IEnumerable
	{
		protected List<T> items = new List<T>();

		public int Count { get { return items.Count; } }

		public T Item( int i )
		{
			return items[i - 1];
		}

		public string GetString( int i )
		{
			return GxJson.Text(items[i - 1]);
		}

		public void Add( object value, int idx )
		{
			T item = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
			if ( idx <= 0 || idx > items.Count )
				items.Add(item);
			else
				items.Insert(idx - 1, item);
		}

		public void Clear( )
		{
			items.Clear();
		}

		public IEnumerator GetEnumerator( )
		{
			return items.GetEnumerator();
		}

		public object ToJsonValue( )
		{
			return items.ConvertAll(i => GxJson.ToJson(i)).ToArray();
		}

		public void FromJsonValue( object value )
		{
			items.Clear();
			if ( value is IEnumerable && !(value is string) && !(value is IDictionary) )
				foreach ( object o in (IEnumerable)value )
					items.Add((T)GxJson.FromJson(o, typeof(T), null, null));
		}

		public string ToJSonString( bool includeState )
		{
			return GxJson.Serialize(ToJsonValue());
		}

		public bool FromJSonString( string json, object messages )
		{
			FromJsonValue(GxJson.Deserialize(json));
			return true;
		}
	}

	// Name/value pairs (GXProperties); ToString gives the text that the page's hashes sign.
	public class GXProperties
	{
		List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

		public void Add( string key, string value )
		{
			pairs.RemoveAll(p => p.Key == key);
			pairs.Add(new KeyValuePair<string, string>(key, value));
		}

		public string Get( string key )
		{
			return pairs.Find(p => p.Key == key).Value ?? "";
		}

		public int Count { get { return pairs.Count; } }

		public override string ToString( )
		{
			var sb = new StringBuilder();
			foreach ( var p in pairs )
				sb.Append(p.Value);
			return sb.ToString();
		}

		public string ToJSonString( )
		{
			var obj = new Dictionary<string, object>();
			foreach ( var p in pairs )
				obj[p.Key] = p.Value;
			return GxJson.Serialize(obj);
		}
	}
}
