/*
 * Runs the operations of the SecUser business component through SdtSecUser on contexts from
 * secuserexample.newcontext, and checks the message codes, the mode and the stored fields that
 * each operation leaves. The helpers save a user under a fresh name, load one by id without
 * judging the result, and delete a committed user on a context of their own. The number passed to
 * newcontext is what the tests expect as the padre of a user inserted there: 7 gives padre 7, and
 * 1 gives a null padre. The concurrency test takes a second context, so that one transaction can
 * change or lock a row that the first then tries to save.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Programs.wwpbaseobjects;
using GeneXus.Utils;
using Xunit;
namespace GeneXus.Programs.Tests {
   /* The operations of the SecUser business component, through SdtSecUser on a context joined as the example joins it.
      Each test rolls its context back, or deletes what it committed; user names are its own. */
   public class secuser_bctests
   {
      /// <summary>
      /// Gives "t" plus the first 16 hex digits of a new GUID, 17 characters in all; a random name
      /// keeps repeated runs clear of names already stored, which matters because Insert refuses an
      /// existing name.
      /// </summary>
      private static string newname( )
      {
         return "t" + Guid.NewGuid().ToString("N").Substring(0, 16) ;
      }

      /// <summary>
      /// Sets a name, a password and the given mail, saves, and fails the test unless the save
      /// succeeded. The first message's text is passed as the failure text only when there is a
      /// message, so a failed save shows its reason.
      /// </summary>
      private static SdtSecUser inserted( GxContext context ,
                                          string mail )
      {
         SdtSecUser sdt = new SdtSecUser(context) ;
         sdt.gxTpr_Secusername = newname();
         sdt.gxTpr_Secuserpassword = "clave";
         sdt.gxTpr_Secusermail = mail;
         sdt.Save();
         Assert.True(sdt.Success(), (sdt.GetMessages().ItemCount > 0) ? sdt.GetMessages().getItemText(1) : "");
         return sdt ;
      }

      /// <summary>
      /// Makes no assertion: callers check Success themselves, which lets the not-found cases (-1,
      /// a deleted id) use it too.
      /// </summary>
      private static SdtSecUser loaded( GxContext context ,
                                        short id )
      {
         SdtSecUser sdt = new SdtSecUser(context) ;
         sdt.Load(id);
         return sdt ;
      }

      /// <summary>
      /// Works on a context of its own as user 1, so it still works after the test's contexts have
      /// committed or closed. CommitDataStores comes before CloseConnections so that the deletion
      /// is made permanent before the connection goes.
      /// </summary>
      private static void deletecommitted( short id )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         SdtSecUser sdt = loaded( context, id) ;
         sdt.Delete();
         Assert.True(sdt.Success());
         context.CommitDataStores();
         context.CloseConnections();
      }

      [Fact]
      public void InsertGivesNewIdAndIsStoredOnCommit( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         SdtSecUser sdt = inserted( context, "ana@example.com") ;
         Assert.True(sdt.gxTpr_Secuserid > 0);
         // After a successful insert, the SDT is expected to be in update mode.
         Assert.Equal("UPD", sdt.gxTpr_Mode);
         Assert.Equal("SuccessfullyAdded", sdt.GetMessages().getItemValue(1));
         // The reload runs on a new context after this one has committed and closed, so it finds
         // the row only if the insert was committed.
         context.CommitDataStores();
         context.CloseConnections();
         SdtSecUser again = loaded( secuserexample.newcontext( 1), sdt.gxTpr_Secuserid) ;
         Assert.True(again.Success());
         Assert.Equal(sdt.gxTpr_Secusername, again.gxTpr_Secusername);
         deletecommitted( sdt.gxTpr_Secuserid);
      }

      [Fact]
      public void LoadFillsFieldsAndUnknownIdIsNotFound( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         SdtSecUser sdt = inserted( context, "ana@example.com") ;
         SdtSecUser again = loaded( context, sdt.gxTpr_Secuserid) ;
         Assert.True(again.Success());
         Assert.Equal("UPD", again.gxTpr_Mode);
         Assert.Equal(sdt.gxTpr_Secusername, again.gxTpr_Secusername);
         Assert.Equal("ana@example.com", again.gxTpr_Secusermail);
         // The context of user 1 is expected to leave the padre null.
         Assert.Equal(1, again.gxTpr_Secuserpadre_N);
         // Inserted ids are above 0, as the first test checks, so -1 is expected to match no row.
         SdtSecUser none = loaded( context, -1) ;
         Assert.False(none.Success());
         Assert.Equal("PrimaryKeyNotFound", none.GetMessages().getItemValue(1));
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void UpdateStoresChangesAndUpdateDirtiesOnlyTheFieldsSet( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         SdtSecUser sdt = inserted( context, "ana@example.com") ;
         SdtSecUser edit = loaded( context, sdt.gxTpr_Secuserid) ;
         edit.gxTpr_Secusermail = "otra@example.com";
         edit.Save();
         Assert.True(edit.Success());
         Assert.Equal("SuccessfullyUpdated", edit.GetMessages().getItemValue(1));
         Assert.Equal("otra@example.com", loaded( context, sdt.gxTpr_Secuserid).gxTpr_Secusermail);
         // Only the id and the description are assigned on this SDT. Update is expected to write
         // only those, so the name and the mail stored earlier must come back unchanged.
         SdtSecUser fresh = new SdtSecUser(context) ;
         fresh.gxTpr_Secuserid = sdt.gxTpr_Secuserid;
         fresh.gxTpr_Secuserdescripcion = "Corredor";
         Assert.True(fresh.Update());
         SdtSecUser after = loaded( context, sdt.gxTpr_Secuserid) ;
         Assert.Equal("Corredor", after.gxTpr_Secuserdescripcion);
         Assert.Equal(sdt.gxTpr_Secusername, after.gxTpr_Secusername);
         Assert.Equal("otra@example.com", after.gxTpr_Secusermail);
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void DeleteRemovesTheRow( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         // The user is saved with an empty mail, which passes, unlike the malformed mail that is
         // refused further down.
         SdtSecUser sdt = loaded( context, inserted( context, "").gxTpr_Secuserid) ;
         sdt.Delete();
         Assert.True(sdt.Success());
         Assert.Equal("SuccessfullyDeleted", sdt.GetMessages().getItemValue(1));
         // Within the same transaction, loading the deleted id is expected to fail.
         Assert.False(loaded( context, sdt.gxTpr_Secuserid).Success());
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void InsertOrUpdateInsertsANewUser( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         SdtSecUser sdt = new SdtSecUser(context) ;
         sdt.gxTpr_Secusername = newname();
         // With no id set, InsertOrUpdate is expected to insert the user, and the id it gets is
         // read back on the next line.
         Assert.True(sdt.InsertOrUpdate());
         Assert.Equal("SuccessfullyAdded", sdt.GetMessages().getItemValue(1));
         Assert.True(loaded( context, sdt.gxTpr_Secuserid).Success());
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void CheckReportsAFaultAndRollsTheContextBack( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         short id = inserted( context, "").gxTpr_Secuserid ;
         SdtSecUser sdt = new SdtSecUser(context) ;
         sdt.gxTpr_Secusername = newname();
         // A date in the year 1700 is expected to be out of range for the token date.
         sdt.gxTpr_Secusertokenfecha = new DateTime(1700, 1, 1);
         sdt.Check();
         Assert.False(sdt.Success());
         Assert.Equal("OutOfRange", sdt.GetMessages().getItemValue(1));
         // Check is expected to leave the id at 0, since nothing is inserted.
         Assert.Equal(0, sdt.gxTpr_Secuserid);
         // The user inserted at the start of the test is expected to be gone: the failed Check
         // rolls back the whole context, which is why this test makes no rollback call of its own.
         Assert.False(loaded( context, id).Success());
      }

      [Fact]
      public void GetInsDefaultGivesANewUser( )
      {
         SdtSecUser sdt = new SdtSecUser(secuserexample.newcontext( 1)) ;
         sdt.gxTpr_Secusername = "x";
         sdt.gxTpr_Secusercargapolizas = true;
         // GetInsDefault is called on the underlying transaction and is expected to reset the
         // fields set just before and to put the SDT in insert mode.
         sdt.getTransaction().GetInsDefault();
         Assert.Equal("", sdt.gxTpr_Secusername);
         Assert.False(sdt.gxTpr_Secusercargapolizas);
         Assert.Equal("INS", sdt.gxTpr_Mode);
      }

      [Fact]
      public void PadreIsTheLoggedInUserOrNullForUserOneAndMustExist( )
      {
         GxContext context = secuserexample.newcontext( 7) ;
         SdtSecUser sdt = inserted( context, "") ;
         // For the context of user 7, padre is 7 and its null flag is 0. This insert succeeds only
         // if user 7 exists, since the padre must exist.
         Assert.Equal(7, sdt.gxTpr_Secuserpadre);
         Assert.Equal(0, sdt.gxTpr_Secuserpadre_N);
         sdt = inserted( secuserexample.newcontext( 1), "") ;
         Assert.Equal(1, sdt.gxTpr_Secuserpadre_N);
         sdt = new SdtSecUser(context);
         sdt.gxTpr_Secusername = newname();
         // No user is expected to have id 32000, so the padre check gives ForeignKeyNotFound.
         sdt.gxTpr_Secuserpadre = 32000;
         sdt.Save();
         Assert.False(sdt.Success());
         Assert.Equal("ForeignKeyNotFound", sdt.GetMessages().getItemValue(1));
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void InsertRefusesABadMailAndAnExistingName( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         SdtSecUser sdt = new SdtSecUser(context) ;
         sdt.gxTpr_Secusername = newname();
         sdt.gxTpr_Secusermail = "no es un mail";
         sdt.Save();
         // A mail without a valid mail shape is expected to be rejected as OutOfRange.
         Assert.Equal("OutOfRange", sdt.GetMessages().getItemValue(1));
         string name = inserted( context, "").gxTpr_Secusername ;
         sdt = new SdtSecUser(context);
         sdt.gxTpr_Secusername = name;
         Assert.False(sdt.Insert());
         // This refusal is checked by its text rather than by a message code.
         Assert.Equal("El usuario a registrar ya existe.", sdt.GetMessages().getItemText(1));
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void DeleteIsRefusedWhileAChildUserARoleOrACorredorNamesTheUser( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         short id = inserted( context, "").gxTpr_Secuserid ;
         SdtWWPContext wwp = new SdtWWPContext(context) ;
         wwp.gxTpr_Userid = id;
         // The session's WWPContext is set to the XML of a context whose user id is the new user.
         // The user inserted next is meant to be its child, naming id as its padre.
         context.GetSession().Set("WWPContext", wwp.ToXml("WWPContext", "PortalCorredores"));
         inserted( context, "");
         // The raw SQL runs inside the store's open transaction: it adds a SecUserRole row with
         // the user first and a SecUserCorredor row with the user second, so the rollback at the
         // end removes both.
         context.GetDataStore("Default").GetCommand("INSERT INTO SecUserRole VALUES (" + id + ", 1); INSERT INTO SecUserCorredor VALUES (1, " + id + ")").ExecuteNonQuery();
         SdtSecUser sdt = loaded( context, id) ;
         sdt.Delete();
         Assert.False(sdt.Success());
         // One refusal is expected for each table that names the user: the child user, the role
         // and the corredor.
         Assert.Equal(3, sdt.GetMessages().ItemCount);
         for ( int i = 1 ; i <= 3 ; i++ )
         {
            Assert.Equal("CannotDeleteReferencedRecord", sdt.GetMessages().getItemValue(i));
         }
         context.RollbackDataStores("tests", null);
      }

      [Fact]
      public void SaveFailsWhenAnotherContextChangedOrLocksTheRow( )
      {
         GxContext context = secuserexample.newcontext( 1) ;
         short id = inserted( context, "").gxTpr_Secuserid ;
         // The insert is committed so that the second context can see and load the row.
         context.CommitDataStores();
         GxContext other = secuserexample.newcontext( 1) ;
         SdtSecUser stale = loaded( context, id) ;
         SdtSecUser sdt = loaded( other, id) ;
         sdt.gxTpr_Secuserdescripcion = "cambiado";
         sdt.Save();
         other.CommitDataStores();
         stale.gxTpr_Secuserdescripcion = "tarde";
         stale.Save();
         // The stale copy was loaded before the other context committed its change, so its save is
         // expected to be refused as changed.
         Assert.Equal("RecordWasChanged", stale.GetMessages().getItemValue(1));
         context.RollbackDataStores("tests", null);
         // The other context saves again but does not commit, so its transaction keeps holding the
         // row.
         sdt.gxTpr_Secuserdescripcion = "otra vez";
         sdt.Save();
         Assert.True(sdt.Success());
         // A fresh load makes the copy current, so its save is refused only because of the lock. A
         // lock that PostgreSQL reports as LockNotAvailable becomes status 103 in the provider.
         stale = loaded( context, id);
         stale.gxTpr_Secuserdescripcion = "tarde";
         stale.Save();
         Assert.Equal("RecordIsLocked", stale.GetMessages().getItemValue(1));
         // Both transactions are rolled back and both connections closed before deletecommitted
         // removes the row that was committed at the start.
         context.RollbackDataStores("tests", null);
         other.RollbackDataStores("tests", null);
         context.CloseConnections();
         other.CloseConnections();
         deletecommitted( id);
      }

   }

}
