using System;
using System.IO;
using System.Threading;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

public class Tests
{
   static Tests() => OWSSubirDocumento.Start("http://localhost:8081/");

   static int Run(string location)
   {
      string file = Path.GetTempFileName();
      File.WriteAllText(file, "OWSSubirDocumento=" + location);
      // Run puts the location in a temp file and passes it through the \config: argument, and
      // CommandLine expects exit code 0 for port 8081 and 1 for port 1.
      return atestws.Main(new[] { "\\config:" + file, "ignored" });
   }

   static atestws Refused()
   {
      var context = new GxContext();
      // getlocation returns the cached object, so setting Port to 1 moves the client's post to
      // port 1, where the tests expect a refused connection.
      SoapParm.getlocation(context, "OWSSubirDocumento").Port = 1;
      return new atestws(context);
   }

   [Fact]
   public void CommandLine()
   {
      string saved = Config.ConfigFileName;
      var codes = (Run("http://elsewhere:8081/ws"), Run("http://elsewhere:1/ws"));
      // Puts back the name saved before the runs, so later tests read the original config file.
      Config.ConfigFileName = saved;
      Assert.Equal((0, 1), codes);
   }

   [Fact]
   public void CalledInCallersContext() => Assert.ThrowsAny<Exception>(Refused().execute);

   [Fact]
   public void SubmittedPrintsException()
   {
      var output = new StringWriter();
      Console.SetOut(output);
      Refused().executeSubmit();
      // Polls for up to 5000 ms for "refused" in the captured output instead of checking once
      // right after the call.
      Assert.True(SpinWait.SpinUntil(() => output.ToString().Contains("refused"), 5000));
   }

   [Fact]
   public void Upload()
   {
      string outXML = "", message = "";
      bool error = true;
      var client = new SdtO_WSSubirDocumento(new GxContext());
      client.execute(21, "<sobre/>", ref outXML, ref message, ref error);
      Assert.False(error);
      Assert.Contains("21", outXML);
      client.execute(21, "", ref outXML, ref message, ref error);
      Assert.True(error && message != "");
   }
}
