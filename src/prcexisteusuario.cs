/*
 * Reports whether a SecUser row has exactly the given user name. executeUdp stores the name and
 * creates the one-slot result buffer. It then builds a data store provider over the helper class
 * below, whose single cursor selects at most one matching name. The cursor runs with the name as
 * its only parameter, a status other than 101 is read as a hit, the cursor is closed and the flag
 * is returned.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prcexisteusuario : GXProcedure
   {
      public prcexisteusuario( IGxContext context )
      {
         this.context = context;
      }

      public bool executeUdp( string aP0_SecUserName )
      {
         AV8SecUserName = aP0_SecUserName;
         AV9Existe = false;
         // The buffer has to exist before the provider is built, because the provider receives
         // this array and getResults writes the fetched name into its first slot.
         P000B2_A149SecUserName = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.prcexisteusuario__default(),
            new Object[][] {
                new Object[] {
               P000B2_A149SecUserName
               }
            }
         );
         /* Using cursor P000B2 */
         pr_default.execute(0, new Object[] {AV8SecUserName});
         // A fetch status of 101 leaves AV9Existe at false, so an empty table and a name with no
         // match both give false.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV9Existe = true;
         }
         pr_default.close(0);
         return AV9Existe ;
      }

      private bool AV9Existe ;
      private string AV8SecUserName ;
      private IDataStoreProvider pr_default ;
      private string[] P000B2_A149SecUserName ;
   }

   public class prcexisteusuario__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      private void cursorDefinitions( )
      {
         // def is static, so the cursor definition is built on the first call and then shared by
         // every instance of this helper.
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {
                new CursorDef("P000B2", "SELECT SecUserName FROM SecUser WHERE SecUserName = $1 LIMIT 1")
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Binds the user name to $1; parms[0] is the value passed to execute in
                  // executeUdp.
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "Default";
      }

   }

}
