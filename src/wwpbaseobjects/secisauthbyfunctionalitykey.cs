/*
 * Answers whether the user in the session context holds a role linked to the functionality with
 * the given key. execute first loads the WWP context through loadwwpcontext to learn the user id.
 * It then runs one cursor that joins the user's roles to the functionality roles and
 * functionalities, filtered by that id and the key. Any fetched row sets the out flag to true;
 * otherwise it stays false.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class secisauthbyfunctionalitykey : GXProcedure
   {
      public secisauthbyfunctionalitykey( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_SecFunctionalityKey ,
                           out bool aP1_IsAuthorized )
      {
         AV9SecFunctionalityKey = aP0_SecFunctionalityKey;
         AV8IsAuthorized = false;
         P000A2_A139SecRoleId = new short[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.wwpbaseobjects.secisauthbyfunctionalitykey__default(),
            new Object[][] {
                new Object[] {
               P000A2_A139SecRoleId
               }
            }
         );
         // The context has to be loaded before the cursor runs, since its Userid is the first
         // query parameter.
         new loadwwpcontext(context ).execute( out  AV10WWPContext) ;
         /* Using cursor P000A2 */
         pr_default.execute(0, new Object[] {AV10WWPContext.gxTpr_Userid, AV9SecFunctionalityKey});
         // Any status other than 101 counts as authorized, whichever role matched.
         if ( (pr_default.getStatus(0) != 101) )
         {
            AV8IsAuthorized = true;
         }
         pr_default.close(0);
         aP1_IsAuthorized = AV8IsAuthorized;
      }

      private bool AV8IsAuthorized ;
      private string AV9SecFunctionalityKey ;
      private SdtWWPContext AV10WWPContext ;
      private IDataStoreProvider pr_default ;
      private short[] P000A2_A139SecRoleId ;
   }

   public class secisauthbyfunctionalitykey__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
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
         if ( def == null )
         {
            // LIMIT 1 stops at the first role that grants the functionality, since the caller
            // needs only a yes or no.
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {
                new CursorDef("P000A2", "SELECT T1.SecRoleId FROM ((SecUserRole T1 INNER JOIN SecFunctionalityRole T2 ON T2.SecRoleId = T1.SecRoleId) INNER JOIN SecFunctionality T3 ON T3.SecFunctionalityId = T2.SecFunctionalityId) WHERE T1.SecUserId = $1 and T3.SecFunctionalityKey = $2 LIMIT 1")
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
                  ((short[]) buf[0])[0] = rslt.getShort(1);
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
                  // The order follows the array built in execute: the user id as a short for $1,
                  // then the functionality key for $2.
                  stmt.SetParameter(1, (short)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  return;
         }
      }

      public string getDataStoreName( )
      {
         return "Default";
      }

   }

}
