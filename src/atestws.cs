/*
 * Runs a procedure that calls a SOAP web-service client once, either from the command line or as a
 * background job. Main removes a "\config:" argument and then calls execute, which runs initialize
 * before executePrivate. executePrivate reads the service location, sets its host to localhost,
 * invokes the client with the instance's fields and then cleans up. Connections are closed only
 * when the instance created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Threading;
using GeneXus.Db;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class atestws : GXProcedure
   {
      public static int Main( string[] args )
      {
         System.Collections.ArrayList al ;
         int result ;
         try
         {
            al = new System.Collections.ArrayList() ;
            foreach (string arg in args)
            {
               // An argument of the form "\config:app.config" sets the configuration file to
               // "app.config", because Substring(8) drops the eight-character prefix.
               if ( arg.StartsWith("\\config:") )
               {
                  GeneXus.Configuration.Config.ConfigFileName = arg.Substring(8);
               }
               else
               {
                  al.Add(arg);
               }
            }
            args = (string[]) al.ToArray( typeof (string) );
            new atestws().execute();
            result = 0;
         }
         catch (Exception e)
         {
            GXUtil.SaveToEventLog("Design", e);
            Console.WriteLine(e.ToString());
            // The exit code is 1 when any exception escapes the run and 0 otherwise.
            result = 1;
         }
         return result;
      }

      public void executeCmdLine( string [] args)
      {
         execute();
      }

      public atestws()
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Classic");
      }

      public atestws( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         atestws objatestws = new atestws();
         // The job gets its own instance, which takes the caller's submit configuration and is
         // initialized before queuing, so the pool thread only has to run executePrivate.
         objatestws.context.SetSubmitInitialConfig(context);
         objatestws.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objatestws);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((atestws)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            Console.WriteLine(e.ToString());
         }
      }

      void executePrivate( )
      {
         AV8location = SoapParm.getlocation(context, "OWSSubirDocumento");
         AV8location.Host = "localhost";
         // The first two fields go in by value, while the output XML, error message and error flag
         // come back through ref into this instance's fields.
         AV15OWSSubirDocumento.execute(  AV10EmpresaRUC,  AV11ContenidoSobre, ref  AV12outXML, ref  AV13SincErrorMsg, ref  AV14error) ;
         cleanup();
      }

      public void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that owns its context, built by the parameterless constructor, closes
         // connections, so a caller's shared context stays open.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Creates the client and resets the strings and the error code, so execute must call this
         // before executePrivate.
         AV8location = new GeneXus.Utils.GxLocation( );
         AV15OWSSubirDocumento = new SdtO_WSSubirDocumento(context);
         AV11ContenidoSobre = "";
         AV12outXML = "";
         AV13SincErrorMsg = "";
         context.Gx_err = 0;
      }

      private long AV10EmpresaRUC ;
      private bool AV14error ;
      private string AV11ContenidoSobre ;
      private string AV12outXML ;
      private string AV13SincErrorMsg ;
      private GeneXus.Utils.GxLocation AV8location ;
      private SdtO_WSSubirDocumento AV15OWSSubirDocumento ;
   }

}
