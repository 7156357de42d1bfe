/*
 * Runs the Test_Deserialization program's entry point with console output captured, then checks
 * the printed heading, the XML written for an int and a string, and the values read back.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace TestDeserialization.Tests
{
  public class DemonstrationTest
  {
    //----< run the program's Main and check each job's output >-----

    [Fact]
    public void MainSerializesAndDeserializesEachValue()
    {
      string heading = "Demonstrating XML Serialization and Deserialization";
      // Keeping the original writer lets the finally block restore it even if Main throws, so
      // later tests don't write into this StringWriter.
      TextWriter original = Console.Out;
      StringWriter output = new StringWriter();
      Console.SetOut(output);
      try
      {
        // The target is null because a C# entry point is static.
        Assembly.Load("Test_Deserialization").EntryPoint.Invoke(null, new object[] { new string[0] });
      }
      finally
      {
        Console.SetOut(original);
      }
      string text = output.ToString();

      // The underline is two longer than the heading, so this 51-character heading needs 53 '='
      // signs.
      Assert.Contains("\n  " + heading + "\n " + new string('=', heading.Length + 2) + Environment.NewLine, text);
      Assert.Contains("<int>7</int>", text);
      Assert.Contains("desereializing xml string results in value: 7" + Environment.NewLine, text);
      Assert.Contains("<string>this is a string</string>", text);
      Assert.Contains("desereializing xml string results in value: \"this is a string\"", text);
      Assert.Contains("desereializing xml string results in value: 3.1415927", text);
    }
  }
}
