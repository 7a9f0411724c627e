// Stands in for the GeneXus .NET runtime (no registry serves it): a data store is one Npgsql connection
// of the context, with a transaction begun at its first statement and ended by Commit or Rollback.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using GeneXus.Application;
using GeneXus.Services;
using Npgsql;
namespace GeneXus.Data {
   public interface IGxDataStore
   {
      string ConnectionString { get; set; }
      GxSmartCacheProvider SmartCacheProvider { get; }
      NpgsqlCommand GetCommand( string stmt );
      void Commit( );
      void Rollback( );
      void Close( );
   }

}

namespace GeneXus.Data.ADO {
   public class GxDataStore : IGxDataStore
   {
      private NpgsqlConnection connection ;
      private NpgsqlTransaction transaction ;

      public string ConnectionString { get; set; }
      public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider();

      public NpgsqlCommand GetCommand( string stmt )
      {
         if ( connection == null )
         {
            connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
         }
         if ( transaction == null )
         {
            transaction = connection.BeginTransaction();
         }
         return new NpgsqlCommand(stmt, connection, transaction) ;
      }

      public void Commit( )
      {
         if ( transaction != null )
         {
            transaction.Commit();
            transaction = null;
         }
      }

      public void Rollback( )
      {
         if ( transaction != null )
         {
            transaction.Rollback();
            transaction = null;
         }
      }

      public void Close( )
      {
         if ( connection != null )
         {
            connection.Dispose();
            connection = null;
            transaction = null;
         }
      }

   }

}

namespace GeneXus.Data.NTier {
   public class DataStoreUtil
   {
      /* Gives each data store named in appsettings.json its connection string. */
      public static void LoadDataStores( IGxContext context )
      {
         using ( JsonDocument settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))) )
         {
            foreach ( JsonProperty ds in settings.RootElement.GetProperty("DataStores").EnumerateObject() )
            {
               context.GetDataStore(ds.Name).ConnectionString = ds.Value.GetString();
            }
         }
      }

   }

}

namespace GeneXus.Services {
   public class GxSmartCacheProvider
   {
      private Dictionary<string, DateTime> updated = new Dictionary<string, DateTime>();

      public void SetUpdated( string table )
      {
         updated[table] = DateTime.Now;
      }

   }

}
