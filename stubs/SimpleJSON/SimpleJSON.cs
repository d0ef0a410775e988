// Stand-in for the SimpleJSON library (JSON, JSONNode, JSONClass, JSONArray, JSONData): a JSON tree
// that reads with System.Text.Json and writes compact JSON. Only the members the game's code calls.
// A key that is missing, or a JSON null, reads as a node whose string is null and whose AsInt is 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse( string aJSON )
		{
			return JSONNode.Parse( aJSON );
		}
	}

	public abstract class JSONNode
	{
		public virtual JSONNode this[string aKey] { get { return JSONMissing.Instance; } }
		public virtual JSONNode this[int aIndex] { get { return JSONMissing.Instance; } }
		public virtual int Count { get { return 0; } }
		public virtual string Value { get { return ""; } }

		public virtual void Add( string aKey, JSONNode aItem ) { }

		public virtual JSONArray AsArray { get { return this as JSONArray; } }

		public virtual int AsInt
		{
			get
			{
				int v;
				return int.TryParse( Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v ) ? v : 0;
			}
		}

		// A missing key or a JSON null reads as a null string.
		public static implicit operator string( JSONNode d )
		{
			return ( d == null || d is JSONMissing ) ? null : d.Value;
		}

		public static JSONNode Parse( string aJSON )
		{
			using ( JsonDocument doc = JsonDocument.Parse( aJSON ) )
			{
				return FromElement( doc.RootElement );
			}
		}

		private static JSONNode FromElement( JsonElement e )
		{
			switch ( e.ValueKind )
			{
			case JsonValueKind.Object:
				JSONClass c = new JSONClass();
				foreach ( JsonProperty p in e.EnumerateObject() )
					c.Add( p.Name, FromElement( p.Value ) );
				return c;
			case JsonValueKind.Array:
				JSONArray a = new JSONArray();
				foreach ( JsonElement i in e.EnumerateArray() )
					a.Add( FromElement( i ) );
				return a;
			case JsonValueKind.String:
				return new JSONData( e.GetString() );
			case JsonValueKind.Number:
				return new JSONData( e.GetRawText(), JSONData.Kind.Number );
			case JsonValueKind.True:
			case JsonValueKind.False:
				return new JSONData( e.GetRawText(), JSONData.Kind.Bool );
			default:
				return JSONMissing.Instance;
			}
		}

		internal abstract void Write( Utf8JsonWriter w );

		public override string ToString()
		{
			using ( MemoryStream ms = new MemoryStream() )
			{
				using ( Utf8JsonWriter w = new Utf8JsonWriter( ms, new JsonWriterOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping } ) )
					Write( w );
				return Encoding.UTF8.GetString( ms.ToArray() );
			}
		}
	}

	public class JSONClass : JSONNode
	{
		private Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

		public override JSONNode this[string aKey]
		{
			get
			{
				JSONNode n;
				return m_Dict.TryGetValue( aKey, out n ) ? n : JSONMissing.Instance;
			}
		}

		public override int Count { get { return m_Dict.Count; } }

		public override void Add( string aKey, JSONNode aItem )
		{
			m_Dict[aKey] = aItem;
		}

		internal override void Write( Utf8JsonWriter w )
		{
			w.WriteStartObject();
			foreach ( KeyValuePair<string, JSONNode> kv in m_Dict )
			{
				w.WritePropertyName( kv.Key );
				kv.Value.Write( w );
			}
			w.WriteEndObject();
		}
	}

	public class JSONArray : JSONNode
	{
		private List<JSONNode> m_List = new List<JSONNode>();

		public override JSONNode this[int aIndex]
		{
			get { return ( aIndex < 0 || aIndex >= m_List.Count ) ? JSONMissing.Instance : m_List[aIndex]; }
		}

		public override int Count { get { return m_List.Count; } }

		public void Add( JSONNode aItem )
		{
			m_List.Add( aItem );
		}

		public override void Add( string aKey, JSONNode aItem )
		{
			m_List.Add( aItem );
		}

		internal override void Write( Utf8JsonWriter w )
		{
			w.WriteStartArray();
			foreach ( JSONNode n in m_List )
				n.Write( w );
			w.WriteEndArray();
		}
	}

	public class JSONData : JSONNode
	{
		internal enum Kind { String, Number, Bool }

		private string m_Data;
		private Kind m_Kind;

		public JSONData( string aData ) : this( aData, Kind.String ) { }

		public JSONData( int aData ) : this( aData.ToString( CultureInfo.InvariantCulture ), Kind.Number ) { }

		internal JSONData( string aData, Kind aKind )
		{
			m_Data = aData;
			m_Kind = aKind;
		}

		public override string Value { get { return m_Data; } }

		internal override void Write( Utf8JsonWriter w )
		{
			if ( m_Data == null )
				w.WriteNullValue();
			else if ( m_Kind == Kind.String )
				w.WriteStringValue( m_Data );
			else
				w.WriteRawValue( m_Data );
		}
	}

	// A key that is not there, or a JSON null.
	internal sealed class JSONMissing : JSONNode
	{
		internal static readonly JSONMissing Instance = new JSONMissing();

		public override JSONArray AsArray { get { return new JSONArray(); } }

		internal override void Write( Utf8JsonWriter w )
		{
			w.WriteNullValue();
		}
	}
}
