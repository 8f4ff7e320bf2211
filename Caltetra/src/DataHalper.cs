/*
 * Turns XML into objects of type T, read from a file or a string, and turns an object back into an
 * XML string, all through XmlSerializer.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

public class DataHalper
{
    public static void Generate()
    {
        
    }

    public static void Save()
    {
        
    }

	public static  T ParseFile <T>(string path)
	{
		XmlSerializer serializer = new XmlSerializer( typeof( T));
		using FileStream stream = new FileStream( path, FileMode.Open);
		XmlReaderSettings settings = new XmlReaderSettings();
		// A null XmlResolver stops external entities and DTDs from being fetched while reading.
		settings.XmlResolver = null;
		T item = (T)serializer.Deserialize( XmlReader.Create( stream, settings));
		stream.Close();
		return item;
	}

	public static T ParseString <T>(string content)
	{
		XmlSerializer serializer = new XmlSerializer( typeof( T));
		XmlReaderSettings settings = new XmlReaderSettings();
		settings.XmlResolver = null;

		var item = (T)serializer.Deserialize( XmlReader.Create( new StringReader(content), settings));
	
		return item;
	}

	public static string Deparse<T>( object o)
	{
		XmlSerializer serializer = new XmlSerializer( typeof( T));
		StringWriter sw = new StringWriter();
		// The object must be a T or a type derived from it, or Serialize throws.
		serializer.Serialize( sw, o);
		return sw.ToString();
	}
}
