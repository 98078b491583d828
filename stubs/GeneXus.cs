// Stand-in for the GeneXus runtime that the usings name: only the members this program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Configuration {
   public static class Config
   {
      public static string ConfigFileName = AppContext.BaseDirectory + "client.config";
      public static string Get(string name) => File.ReadLines(ConfigFileName).Where(line => line.StartsWith(name + "=")).Select(line => line.Substring(name.Length + 1)).FirstOrDefault();
   }
}
namespace GeneXus.Application {
   public interface IGxContext
   {
      int Gx_err { get; set; }
      Dictionary<string, GxLocation> Locations { get; }
      void SetDefaultTheme(string theme);
      void SetSubmitInitialConfig(IGxContext context);
      void CloseConnections();
   }
   public class GxContext : IGxContext
   {
      public int Gx_err { get; set; }
      public string Theme;
      public Dictionary<string, GxLocation> Locations { get; } = new();
      public void SetDefaultTheme(string theme) => Theme = theme;
      public void SetSubmitInitialConfig(IGxContext context) { foreach (var location in context.Locations) Locations[location.Key] = location.Value; }
      public void CloseConnections() { }
   }
}
namespace GeneXus.Procedure {
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      public abstract void initialize();
      protected void exitApplication() { }
   }
}
namespace GeneXus.Data.NTier {
   public static class DataStoreUtil { public static void LoadDataStores(IGxContext context) { } }
}
namespace GeneXus.Db { }
namespace GeneXus.Utils {
   public class GxLocation : UriBuilder
   {
      public GxLocation() { }
      public GxLocation(string uri) : base(uri) { }
   }
   public static class SoapParm
   {
      // The same object each time, so what the caller sets is where the client posts.
      public static GxLocation getlocation(IGxContext context, string name)
      {
         if (!context.Locations.TryGetValue(name, out GxLocation location))
            context.Locations[name] = location = new GxLocation(GeneXus.Configuration.Config.Get(name));
         return location;
      }
   }
   public static class GXUtil
   {
      public static void SaveToEventLog(string source, Exception e) => Console.Error.WriteLine(source + ": " + e.Message);
   }
}
