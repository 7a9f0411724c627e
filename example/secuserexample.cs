/*
 * Runs one insert, show, update or delete of a SecUser record from the command line. Main checks
 * the arguments and gets a context from newcontext, whose session carries the given user number.
 * It then applies the operation to a single SdtSecUser and prints that object's messages, plus its
 * fields when it reports success. Only a successful insert, update or delete is committed; every
 * other outcome is rolled back, and the connections are closed before the exit code is returned.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs.wwpbaseobjects;
namespace GeneXus.Programs {
   /* Runs one operation of the SecUser business component:
      --user N insert NAME PASSWORD [MAIL] | show ID | update ID MAIL | delete ID */
   public class secuserexample
   {
      public static int Main( string[] args )
      {
         // Four arguments are the minimum: flag, user number, operation and one operand. Password
         // and mail are optional and default to empty, so "--user 5 show" with no ID prints the
         // usage and exits with 2.
         if ( args.Length < 4 || args[0] != "--user" )
         {
            Console.Error.WriteLine("Uso: --user N insert NOMBRE CLAVE [MAIL] | show ID | update ID MAIL | delete ID");
            return 2 ;
         }
         // short.Parse is not caught, so a non-numeric user number or one outside -32768..32767
         // ends the program with an exception rather than exit code 2.
         GxContext context = newcontext( short.Parse(args[1])) ;
         SdtSecUser AV8SecUser = new SdtSecUser(context) ;
         bool AV9Ok = true ;
         switch ( args[2] )
         {
            case "insert" :
               AV8SecUser.gxTpr_Secusername = args[3];
               AV8SecUser.gxTpr_Secuserpassword = (args.Length > 4) ? args[4] : "";
               AV8SecUser.gxTpr_Secusermail = (args.Length > 5) ? args[5] : "";
               AV8SecUser.Save();
               break;
            case "show" :
               AV8SecUser.Load(short.Parse(args[3]));
               // Clearing the flag makes even a successful show roll back, so a read never
               // commits.
               AV9Ok = false;
               break;
            case "update" :
               AV8SecUser.Load(short.Parse(args[3]));
               AV8SecUser.gxTpr_Secusermail = (args.Length > 4) ? args[4] : "";
               AV8SecUser.Save();
               break;
            case "delete" :
               AV8SecUser.Load(short.Parse(args[3]));
               AV8SecUser.Delete();
               break;
            default :
               Console.Error.WriteLine("Operación desconocida: " + args[2]);
               return 2 ;
         }
         // The loop runs from 1 to ItemCount inclusive and prints each message's type, value and
         // text on its own line.
         for ( int i = 1 ; i <= AV8SecUser.GetMessages().ItemCount ; i++ )
         {
            Console.WriteLine(AV8SecUser.GetMessages().getItemType(i) + " " + AV8SecUser.GetMessages().getItemValue(i) + " " + AV8SecUser.GetMessages().getItemText(i));
         }
         if ( AV8SecUser.Success() )
         {
            Console.WriteLine("SecUserId=" + AV8SecUser.gxTpr_Secuserid + " SecUserName=" + AV8SecUser.gxTpr_Secusername + " SecUserMail=" + AV8SecUser.gxTpr_Secusermail + " SecUserPadre=" + ((AV8SecUser.gxTpr_Secuserpadre_N == 1) ? "NULL" : AV8SecUser.gxTpr_Secuserpadre.ToString()) + " Mode=" + AV8SecUser.gxTpr_Mode);
         }
         if ( AV9Ok && AV8SecUser.Success() )
         {
            context.CommitDataStores();
         }
         else
         {
            context.RollbackDataStores("secuserexample", null);
         }
         context.CloseConnections();
         // The exit code is 0 on success, 1 when the component failed, and 2 for bad usage or an
         // unknown operation. A successful show also returns 0, although it was rolled back.
         return AV8SecUser.Success() ? 0 : 1 ;
      }

      /* A context with its data stores, whose session holds the logged-in user as the login leaves it. */
      public static GxContext newcontext( short AV10UserId )
      {
         GxContext context = new GxContext() ;
         DataStoreUtil.LoadDataStores(context);
         SdtWWPContext AV11WWPContext = new SdtWWPContext(context) ;
         AV11WWPContext.gxTpr_Userid = AV10UserId;
         // The context is stored in the session as XML under the key "WWPContext", and the user id
         // is the only property set on it.
         context.GetSession().Set("WWPContext", AV11WWPContext.ToXml("WWPContext", "PortalCorredores"));
         return context ;
      }

   }

}
