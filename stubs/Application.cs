// Stands in for the GeneXus .NET runtime (no registry serves it): the context, its messages and its data stores.
using System;
using System.Collections.Generic;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Application {
   public interface IGxContext
   {
      msglist GX_msglist { get; set; }
      LocalUtil localUtil { get; }
      string wjLoc { get; set; }
      short wjLocDisableFrm { get; set; }
      short nUserReturn { get; set; }
      IGxSession GetSession( );
      string GetMessage( string id ,
                         string arg );
      string GetMessage( string id ,
                         Object[] args );
      void SetDefaultTheme( string theme );
      IGxDataStore GetDataStore( string name );
      void CommitDataStores( );
      void RollbackDataStores( string callerName ,
                               IDataStoreProvider provider );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      private static Dictionary<string, string> messages = new Dictionary<string, string> {
         {"GXM_lock", "El registro de {0} está bloqueado por otro usuario"},
         {"GXM_waschg", "El registro de {0} fue modificado por otro usuario"},
         {"GXM_sucadded", "Los datos han sido agregados."},
         {"GXM_sucupdated", "Los datos han sido actualizados."},
         {"GXM_sucdeleted", "Los datos han sido eliminados."},
         {"GXM_unexp", "Error inesperado"},
         {"GXM_del", "No se puede eliminar: hay datos relacionados en {0}"},
         {"GXM_keynfound", "No existe un registro con esa clave"},
         {"GXM_getbeforeupd", "Debe obtener el registro antes de modificarlo"},
         {"GXM_recdeleted", "El registro fue eliminado por otro usuario"},
         {"GXM_noupdate", "El registro ya existe"}
      };
      private Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();
      private IGxSession session = new GxSession();

      public msglist GX_msglist { get; set; } = new msglist();
      public LocalUtil localUtil { get; } = new LocalUtil();
      public string wjLoc { get; set; } = "";
      public short wjLocDisableFrm { get; set; }
      public short nUserReturn { get; set; }

      public IGxSession GetSession( )
      {
         return session ;
      }

      public string GetMessage( string id ,
                                string arg )
      {
         return GetMessage( id, new Object[] {arg}) ;
      }

      public string GetMessage( string id ,
                                Object[] args )
      {
         string text ;
         return messages.TryGetValue(id, out text) ? String.Format(text, args) : id ;
      }

      public void SetDefaultTheme( string theme )
      {
         /* No pages are rendered here: there is no theme to apply. */
      }

      public IGxDataStore GetDataStore( string name )
      {
         IGxDataStore ds ;
         if ( ! dataStores.TryGetValue(name, out ds) )
         {
            ds = new GxDataStore();
            dataStores[name] = ds;
         }
         return ds ;
      }

      public void CommitDataStores( )
      {
         foreach ( IGxDataStore ds in dataStores.Values )
         {
            ds.Commit();
         }
      }

      public void RollbackDataStores( string callerName ,
                                      IDataStoreProvider provider )
      {
         foreach ( IGxDataStore ds in dataStores.Values )
         {
            ds.Rollback();
         }
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore ds in dataStores.Values )
         {
            ds.Close();
         }
      }

   }

   public class msglist
   {
      private List<Object[]> items = new List<Object[]>();

      public int ItemCount
      {
         get {
            return items.Count ;
         }

      }

      public void addItem( string text ,
                           string id ,
                           int type ,
                           string att )
      {
         items.Add(new Object[] {id, text, type});
      }

      public void addItem( string text ,
                           string id ,
                           int type ,
                           string att ,
                           bool success )
      {
         addItem( text, id, type, att);
      }

      public void addItem( string text ,
                           int type ,
                           string att )
      {
         addItem( text, "", type, att);
      }

      public void removeAllItems( )
      {
         items.Clear();
      }

      public string getItemValue( int i )
      {
         return (string)items[i-1][0] ;
      }

      public string getItemText( int i )
      {
         return (string)items[i-1][1] ;
      }

      public int getItemType( int i )
      {
         return (int)items[i-1][2] ;
      }

   }

}
