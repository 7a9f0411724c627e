// Stands in for the GeneXus .NET runtime (no registry serves it): the cursors of a data-store helper,
// run through Npgsql on the helper's data store.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier.ExternalAPI;
using Npgsql;
namespace GeneXus.Data.NTier {
   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
      short getShort( int idx );
      long getLong( int idx );
      string getVarchar( int idx );
      bool getBool( int idx );
      DateTime getGXDateTime( int idx );
      bool wasNull( int idx );
   }

   public interface IFieldSetter
   {
      void SetParameter( int idx ,
                         Object value );
      void setNull( int idx );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor ,
                       IFieldGetter rslt ,
                       Object[] buf );
      void setParameters( int cursor ,
                          IFieldSetter stmt ,
                          Object[] parms );
      string getDataStoreName( );
   }

   public class DataStoreHelperBase
   {
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor ,
                    Object[] parms );
      void readNext( int cursor );
      short getStatus( int cursor );
      void close( int cursor );
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      private IDataStoreHelper helper ;
      private Object[][] buffers ;
      private ICursor[] cursors ;
      private IGxDataStore ds ;
      private List<Object[]>[] rows ;
      private int[] next ;
      private short[] status ;

      public DataStoreProvider( IGxContext context ,
                                IDataStoreHelper helper ,
                                Object[][] buffers )
      {
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         ds = context.GetDataStore(helper.getDataStoreName());
         rows = new List<Object[]>[cursors.Length];
         next = new int[cursors.Length];
         status = new short[cursors.Length];
      }

      /* Rows are read whole at execute: the connection then serves the next cursor while this one is open. */
      public void execute( int cursor ,
                           Object[] parms )
      {
         Cursor crs = (Cursor)cursors[cursor];
         NpgsqlCommand cmd = ds.GetCommand(crs.def.stmt);
         helper.setParameters(cursor, new GxFieldSetter(cmd), parms);
         rows[cursor] = new List<Object[]>();
         next[cursor] = 0;
         try
         {
            if ( crs is UpdateCursor )
            {
               cmd.ExecuteNonQuery();
               status[cursor] = 0;
               return;
            }
            using ( NpgsqlDataReader reader = cmd.ExecuteReader() )
            {
               while ( reader.Read() )
               {
                  Object[] row = new Object[reader.FieldCount];
                  reader.GetValues(row);
                  rows[cursor].Add(row);
               }
            }
         }
         catch ( PostgresException e ) when ( e.SqlState == PostgresErrorCodes.LockNotAvailable )
         {
            status[cursor] = 103;
            return;
         }
         readNext(cursor);
      }

      public void readNext( int cursor )
      {
         if ( next[cursor] < rows[cursor].Count )
         {
            helper.getResults(cursor, new GxFieldGetter(rows[cursor][next[cursor]]), buffers[cursor]);
            next[cursor] = next[cursor] + 1;
            status[cursor] = 0;
         }
         else
         {
            status[cursor] = 101;
         }
      }

      public short getStatus( int cursor )
      {
         return status[cursor] ;
      }

      public void close( int cursor )
      {
         rows[cursor] = null;
      }

   }

}

namespace GeneXus.Data.NTier.ADO {
   /* A cursor's SQL; its name is the generated one that the helper's comments cite. */
   public class CursorDef
   {
      public string stmt ;

      public CursorDef( string name ,
                        string stmt )
      {
         this.stmt = stmt;
      }

   }

   public class Cursor : GeneXus.Data.NTier.ICursor
   {
      public CursorDef def ;

      public Cursor( CursorDef def )
      {
         this.def = def;
      }

   }

   /* A cursor whose statement gives back rows. */
   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def)
      {
      }

   }

   /* A cursor whose statement only writes. */
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def)
      {
      }

   }

}

namespace GeneXus.Data.NTier.ExternalAPI {
   /* Binds the positional parameters ($1, $2, ...) of an Npgsql command. */
   public class GxFieldSetter : IFieldSetter
   {
      private NpgsqlCommand cmd ;

      public GxFieldSetter( NpgsqlCommand cmd )
      {
         this.cmd = cmd;
      }

      public void SetParameter( int idx ,
                                Object value )
      {
         while ( cmd.Parameters.Count < idx )
         {
            cmd.Parameters.Add(new NpgsqlParameter());
         }
         cmd.Parameters[idx-1].Value = value;
      }

      public void setNull( int idx )
      {
         SetParameter( idx, DBNull.Value);
      }

   }

   /* Reads the columns (1-based) of one row; a NULL reads as the type's empty value. */
   public class GxFieldGetter : IFieldGetter
   {
      private Object[] row ;

      public GxFieldGetter( Object[] row )
      {
         this.row = row;
      }

      public short getShort( int idx )
      {
         return wasNull(idx) ? (short)0 : Convert.ToInt16(row[idx-1]) ;
      }

      public long getLong( int idx )
      {
         return wasNull(idx) ? 0 : Convert.ToInt64(row[idx-1]) ;
      }

      public string getVarchar( int idx )
      {
         return wasNull(idx) ? "" : (string)row[idx-1] ;
      }

      public bool getBool( int idx )
      {
         return ! wasNull(idx) && (bool)row[idx-1] ;
      }

      public DateTime getGXDateTime( int idx )
      {
         return wasNull(idx) ? DateTime.MinValue : (DateTime)row[idx-1] ;
      }

      public bool wasNull( int idx )
      {
         return row[idx-1] is DBNull ;
      }

   }

}
