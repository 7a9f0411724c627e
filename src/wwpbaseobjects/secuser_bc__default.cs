/*
 * Defines the twelve SQL statements that read, lock, insert, update and delete SecUser rows and
 * check rows that refer to them, and maps each statement's parameters and result columns by cursor
 * index. getCursors builds the definitions once and wraps each in a cursor object whose position
 * is the index used by getResults and setParameters, so the three must stay in the same order.
 * Indexes 6 and 7, the update and delete, use UpdateCursor. The others fetch rows, including the
 * insert at index 5, whose RETURNING clause yields the new SecUserId.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class secuser_bc__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
         ,new ForEachCursor(def[11])
       };
      }

      private void cursorDefinitions( )
      {
         // def is static, so the statements are built on the first call and shared by all
         // instances.
         if ( def == null )
         {
            // Index 0 locks the row without waiting and 1 and 3 read it. Index 2 checks that a
            // SecUserPadre value names an existing user and 4 checks that the key exists. Indexes
            // 8 to 10 look for users, corredor links or roles that still point at the user, and 11
            // repeats the text of 3.
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {
                new CursorDef("BC000C2", "SELECT SecUserId, SecUserName, SecUserPassword, SecUserDescripcion, SecUserCargaPolizas, SecUserMail, SecUserKey, SecUserToken, SecUserTokenFecha, SecUserPadre FROM SecUser WHERE SecUserId = $1 FOR UPDATE NOWAIT")
               ,new CursorDef("BC000C3", "SELECT SecUserId, SecUserName, SecUserPassword, SecUserDescripcion, SecUserCargaPolizas, SecUserMail, SecUserKey, SecUserToken, SecUserTokenFecha, SecUserPadre FROM SecUser WHERE SecUserId = $1")
               ,new CursorDef("BC000C4", "SELECT SecUserId AS SecUserPadre FROM SecUser WHERE SecUserId = $1")
               ,new CursorDef("BC000C5", "SELECT TM1.SecUserId, TM1.SecUserName, TM1.SecUserPassword, TM1.SecUserDescripcion, TM1.SecUserCargaPolizas, TM1.SecUserMail, TM1.SecUserKey, TM1.SecUserToken, TM1.SecUserTokenFecha, TM1.SecUserPadre AS SecUserPadre FROM SecUser TM1 WHERE TM1.SecUserId = $1 ORDER BY TM1.SecUserId")
               ,new CursorDef("BC000C6", "SELECT SecUserId FROM SecUser WHERE SecUserId = $1")
               ,new CursorDef("BC000C7", "INSERT INTO SecUser(SecUserName, SecUserPassword, SecUserDescripcion, SecUserCargaPolizas, SecUserMail, SecUserKey, SecUserToken, SecUserTokenFecha, SecUserPadre) VALUES($1, $2, $3, $4, $5, $6, $7, $8, $9) RETURNING SecUserId")
               ,new CursorDef("BC000C8", "UPDATE SecUser SET SecUserName=$1, SecUserPassword=$2, SecUserDescripcion=$3, SecUserCargaPolizas=$4, SecUserMail=$5, SecUserKey=$6, SecUserToken=$7, SecUserTokenFecha=$8, SecUserPadre=$9  WHERE SecUserId = $10")
               ,new CursorDef("BC000C9", "DELETE FROM SecUser  WHERE SecUserId = $1")
               ,new CursorDef("BC000C10", "SELECT SecUserPadre FROM SecUser WHERE SecUserPadre = $1 LIMIT 1")
               ,new CursorDef("BC000C11", "SELECT PCCorredorId, SecUserId FROM SecUserCorredor WHERE SecUserId = $1 LIMIT 1")
               ,new CursorDef("BC000C12", "SELECT SecUserId, SecRoleId FROM SecUserRole WHERE SecUserId = $1 LIMIT 1")
               ,new CursorDef("BC000C13", "SELECT TM1.SecUserId, TM1.SecUserName, TM1.SecUserPassword, TM1.SecUserDescripcion, TM1.SecUserCargaPolizas, TM1.SecUserMail, TM1.SecUserKey, TM1.SecUserToken, TM1.SecUserTokenFecha, TM1.SecUserPadre AS SecUserPadre FROM SecUser TM1 WHERE TM1.SecUserId = $1 ORDER BY TM1.SecUserId")
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Full-row reads: the ten columns land in fifteen buffers, because each nullable
               // column from the sixth on is followed by its null flag; for example SecUserMail
               // goes to buf[5] and whether it was null to buf[6].
               case 0 :
               case 1 :
               case 3 :
               case 11 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.getBool(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  ((bool[]) buf[6])[0] = rslt.wasNull(6);
                  ((string[]) buf[7])[0] = rslt.getVarchar(7);
                  ((bool[]) buf[8])[0] = rslt.wasNull(7);
                  ((string[]) buf[9])[0] = rslt.getVarchar(8);
                  ((bool[]) buf[10])[0] = rslt.wasNull(8);
                  ((DateTime[]) buf[11])[0] = rslt.getGXDateTime(9);
                  ((bool[]) buf[12])[0] = rslt.wasNull(9);
                  ((short[]) buf[13])[0] = rslt.getShort(10);
                  ((bool[]) buf[14])[0] = rslt.wasNull(10);
                  return;
               // Single-column results: a key, a parent id, the generated id returned by the
               // insert, or a child's SecUserPadre.
               case 2 :
               case 4 :
               case 5 :
               case 8 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
               // SecUserCorredor rows carry a long PCCorredorId in column 1 and the user id in
               // column 2.
               case 9 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
               case 10 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // parms[0] is a null flag and parms[1] the SecUserPadre value; a true flag binds
               // NULL, and SecUserId = NULL then matches no row.
               case 2 :
                  if ( (bool)parms[0] )
                  {
                     stmt.setNull( 1 );
                  }
                  else
                  {
                     stmt.SetParameter(1, (short)parms[1]);
                  }
                  return;
               // The update binds the key to $10 from parms[14], then reuses the insert bindings
               // for $1 to $9, since C# allows no fall-through between cases.
               case 6 :
                  stmt.SetParameter(10, (short)parms[14]);
                  goto case 5;
               case 5 :
                  // Layout shared by insert and update: parms[0] to parms[3] are name, password,
                  // description and the polizas flag. After that, each nullable column takes a
                  // null flag and a value, in the pairs 4/5, 6/7, 8/9, 10/11 and 12/13.
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  stmt.SetParameter(4, (bool)parms[3]);
                  // A true flag binds NULL and leaves the paired value unread, so parms[4] set to
                  // true stores no mail whatever parms[5] holds.
                  if ( (bool)parms[4] )
                  {
                     stmt.setNull( 5 );
                  }
                  else
                  {
                     stmt.SetParameter(5, (string)parms[5]);
                  }
                  if ( (bool)parms[6] )
                  {
                     stmt.setNull( 6 );
                  }
                  else
                  {
                     stmt.SetParameter(6, (string)parms[7]);
                  }
                  if ( (bool)parms[8] )
                  {
                     stmt.setNull( 7 );
                  }
                  else
                  {
                     stmt.SetParameter(7, (string)parms[9]);
                  }
                  if ( (bool)parms[10] )
                  {
                     stmt.setNull( 8 );
                  }
                  else
                  {
                     stmt.SetParameter(8, (DateTime)parms[11]);
                  }
                  if ( (bool)parms[12] )
                  {
                     stmt.setNull( 9 );
                  }
                  else
                  {
                     stmt.SetParameter(9, (short)parms[13]);
                  }
                  return;
               // Every other cursor takes a single short, a user id or parent id, in $1.
               default :
                  stmt.SetParameter(1, (short)parms[0]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "Default";
      }

   }

}
