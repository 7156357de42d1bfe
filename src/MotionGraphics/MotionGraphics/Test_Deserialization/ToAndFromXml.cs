/*
 * Round-trips values through XML text with XmlSerializer. ToXml writes any object into a string,
 * FromXml parses a string back into the requested type, and Main tries both on an int, a string
 * and a hand-written double document, printing each result under an underlined title. The
 * serializer is built from the runtime type when writing and from T when reading, so the two must
 * agree.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace TestDeserialization
{
  static class ToAndFromXml
  {
    //----< serialize object to XML string >-------------------------

    public static string ToXml(this object obj)
    {
      // obj.GetType() reads the runtime type, so a null obj throws here.
      XmlSerializer ser = new XmlSerializer(obj.GetType());
      StringBuilder sb = new StringBuilder();
      using (TextWriter writer = new StringWriter(sb))
      {
        // The writer is disposed before sb is read. Because StringWriter reports UTF-16, the
        // declaration says utf-16.
        ser.Serialize(writer, obj);
      }
      return sb.ToString();
    }
    //----< deserialize XmlString to object of type T >--------------

    public static T FromXml<T>(this string xml)
    {
      XmlSerializer ser = new XmlSerializer(typeof(T));
      T result = (T)(ser.Deserialize(new StringReader(xml)));
      return result;
    }
  }
  //----< For underlining title strings in console output >----------

  static class Utilities
  {
    public static void title(this string aString, char underline = '-')
    {
      Console.Write("\n  {0}", aString);
      // The underline is two characters longer than the title and starts one column further left,
      // so a 5-character title gets 7 underline characters.
      Console.Write("\n {0}", new string(underline, aString.Length + 2));
    }
  }

  class TestXmlSerialization
  {
    //----< test serialization and deserialization >-----------------

    static void Main(string[] args)
    {
      "Demonstrating XML Serialization and Deserialization".title('=');
      Console.WriteLine();

      int val = 7;
      string rslt = val.ToXml();
      Console.Write("\n  Serializing interger value {0} results in:\n\n{1}\n", val, rslt);

      int newVal = rslt.FromXml<int>();
      Console.Write("\n  desereializing xml string results in value: {0}", newVal);
      Console.WriteLine();

      string str = "this is a string";
      rslt = str.ToXml();
      Console.Write("\n  Serializing string value \"{0}\" results in:\n\n{1}\n", str, rslt);

      string newStr = rslt.FromXml<string>();
      Console.Write("\n  desereializing xml string results in value: \"{0}\"", newStr);
      Console.WriteLine();

      string prolog = "<?xml version = \"1.0\" encoding = \"utf-16\"?>";
      // The root element is named double because XmlSerializer expects that name for
      // typeof(double).
      rslt = prolog + "\n<double>3.1415927</double>";
      Console.Write("\n  hand-crafted xml string is:\n\n{0}\n", rslt);

      double newdbl = rslt.FromXml<double>();
      Console.Write("\n  desereializing xml string results in value: {0}", newdbl);
      Console.Write("\n\n");
    }
  }
}
