/*
 * Wraps one row of the SecUser table as a business component that callers drive through Load,
 * Save, Insert, Update, InsertOrUpdate and Check without a screen. Every public entry point moves
 * the values of the SecUser SDT held in bcwwpbaseobjects_SecUser into the A-prefixed fields, runs
 * a validate-then-write pipeline against the Default data store, and copies the results back into
 * the SDT. The pipeline routes by the mode string in Gx_mode ("INS", "UPD", "DLT", "DSP") and
 * records failure in AnyError and a private message list. Concurrency checks compare Z-prefixed
 * snapshots with the stored row.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Services;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// Besides serving as the HTTP handler base, the class implements IGxSilentTrn so an SdtSecUser
   /// can drive it. It keeps current values in A-prefixed fields, the last loaded or saved values
   /// in Z-prefixed fields, and null flags in n-prefixed fields.
   /// </summary>
   public class secuser_bc : GXHttpHandler, IGxSilentTrn
   {
      /// <summary>
      /// Standalone form: it builds its own context and loads the data stores itself. IsMain is set
      /// to true, so cleanup later closes the connections too.
      /// </summary>
      public secuser_bc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Shared form: it reuses the caller's context. IsMain is false, so cleanup leaves the
      /// connections open for the caller.
      /// </summary>
      public secuser_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSC3 = context.GetDataStore("SC3");
         dsSOF = context.GetDataStore("SOF");
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Builds an insert-ready default row: it reads the SDT into the fields, blanks every non-key
      /// value, applies the modal defaults and writes the result back into the SDT. The key stays
      /// as the SDT gave it, and the mode ends as "INS".
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0C15( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0C15( ) ;
         standaloneModal( ) ;
         AddRow0C15( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// Runs after a write only when EndLevel0C15 has set trnEnded to 1, and resets that flag so
      /// the same write does not trigger it twice. After an insert it copies the generated key into
      /// Z141SecUserId and switches to "UPD". A second Save on the same object then updates the new
      /// row instead of inserting it again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            E110C2 ();
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( )  )
            {
               Z141SecUserId = A141SecUserId;
               SetMode( "UPD") ;
            }
         }
      }

      /// <summary>
      /// These three members only meet the interface contract: an empty string, no content info,
      /// and a reindex that always reports true.
      /// </summary>
      public override string ToString( )
      {
         return "" ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return null ;
      }

      public bool Reindex( )
      {
         return true ;
      }

      /// <summary>
      /// Validation without writing. A delete checks only for rows that reference this user. Any
      /// other mode checks the foreign key, the mail pattern and the token date range. IsConfirmed
      /// becomes 1 only when AnyError is still 0.
      /// </summary>
      protected void CONFIRM_0C0( )
      {
         BeforeValidate0C15( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls0C15( ) ;
            }
            else
            {
               CheckExtendedTable0C15( ) ;
               if ( AnyError == 0 )
               {
                  ZM0C15( 9) ;
               }
               CloseExtendedTableCursors0C15( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            IsConfirmed = 1;
         }
      }

      /// <summary>
      /// Start event, called at the end of initialize. It loads the session's WWP context, which
      /// BeforeInsert0C15 later uses for the parent user. It asks for the functionality key that
      /// matches the current mode; if that check fails, it redirects to the not-authorized page and
      /// disables the form.
      /// </summary>
      protected void E120C2( )
      {
         /* Start Routine */
         new loadwwpcontext(context ).execute( out  AV15WWPContext) ;
         AV9IsAuthorized = true;
         if ( StringUtil.StrCmp(Gx_mode, "INS") == 0 )
         {
            new secisauthbyfunctionalitykey(context ).execute(  "WWSecUser_Insert", out  AV9IsAuthorized) ;
         }
         if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
         {
            new secisauthbyfunctionalitykey(context ).execute(  "WWSecUser_Update", out  AV9IsAuthorized) ;
         }
         if ( StringUtil.StrCmp(Gx_mode, "DLT") == 0 )
         {
            new secisauthbyfunctionalitykey(context ).execute(  "WWSecUser_Delete", out  AV9IsAuthorized) ;
         }
         if ( ! AV9IsAuthorized )
         {
            CallWebObject(formatLink("wwpbaseobjects.notauthorized.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV18Pgmname)));
            context.wjLocDisableFrm = 1;
         }
         // Reads the transaction context that a calling screen stored in the web session. The
         // attribute loop below runs only when that context names this same program and the mode
         // is insert.
         AV11TrnContext.FromXml(AV12WebSession.Get("TrnContext"), null, "WWPTransactionContext", "PortalCorredores");
         if ( ( StringUtil.StrCmp(AV11TrnContext.gxTpr_Transactionname, AV18Pgmname) == 0 ) && ( StringUtil.StrCmp(Gx_mode, "INS") == 0 ) )
         {
            /* Start For Each Line */
            AV19GXV1 = 1;
            // The attribute collection is walked 1-based: AV19GXV1 runs from 1 up to and including
            // Count.
            while ( AV19GXV1 <= AV11TrnContext.gxTpr_Attributes.Count )
            {
               AV17TrnContextAtt = AV11TrnContext.gxTpr_Attributes.Item(AV19GXV1);
               if ( StringUtil.StrCmp(AV17TrnContextAtt.gxTpr_Attributename, "SecUserPadre") == 0 )
               {
                  // The attribute value arrives as text and is parsed with "." as the decimal
                  // separator, then narrowed to short. For example, "12" becomes 12.
                  AV16Insert_SecUserPadre = (short)(NumberUtil.Val( AV17TrnContextAtt.gxTpr_Attributevalue, "."));
               }
               AV19GXV1 = AV19GXV1+1;
            }
         }
      }

      protected void E110C2( )
      {
         /* After Trn Routine */
      }

      /// <summary>
      /// Snapshots the current values into the Z fields, which CheckOptimisticConcurrency0C15 later
      /// compares with the database. GX_JID 8 and 0 copy the non-key fields, -8 also copies the
      /// key, and 9 copies nothing. In getByPrimaryKey, the call with 8 comes before the fetched
      /// values are assigned, so the snapshot that counts there is the -8 one taken inside
      /// Load0C15.
      /// </summary>
      protected void ZM0C15( short GX_JID )
      {
         if ( ( GX_JID == 8 ) || ( GX_JID == 0 ) )
         {
            Z149SecUserName = A149SecUserName;
            Z150SecUserPassword = A150SecUserPassword;
            Z151SecUserDescripcion = A151SecUserDescripcion;
            Z166SecUserCargaPolizas = A166SecUserCargaPolizas;
            Z216SecUserMail = A216SecUserMail;
            Z217SecUserKey = A217SecUserKey;
            Z218SecUserToken = A218SecUserToken;
            Z219SecUserTokenFecha = A219SecUserTokenFecha;
            Z152SecUserPadre = A152SecUserPadre;
         }
         if ( ( GX_JID == 9 ) || ( GX_JID == 0 ) )
         {
         }
         if ( GX_JID == -8 )
         {
            Z141SecUserId = A141SecUserId;
            Z149SecUserName = A149SecUserName;
            Z150SecUserPassword = A150SecUserPassword;
            Z151SecUserDescripcion = A151SecUserDescripcion;
            Z166SecUserCargaPolizas = A166SecUserCargaPolizas;
            Z216SecUserMail = A216SecUserMail;
            Z217SecUserKey = A217SecUserKey;
            Z218SecUserToken = A218SecUserToken;
            Z219SecUserTokenFecha = A219SecUserTokenFecha;
            Z152SecUserPadre = A152SecUserPadre;
         }
      }

      protected void standaloneNotModal( )
      {
         Gx_BScreen = 0;
      }

      /// <summary>
      /// In insert mode, when Gx_BScreen is 0, applies false as the default for CargaPolizas.
      /// standaloneNotModal resets Gx_BScreen to 0 before most calls here.
      /// </summary>
      protected void standaloneModal( )
      {
         if ( IsIns( )  && ! ( A166SecUserCargaPolizas ) && ( Gx_BScreen == 0 ) )
         {
            A166SecUserCargaPolizas = false;
         }
      }

      /// <summary>
      /// Reads the row for A141SecUserId through cursor 3 (BC000C5) into the A fields and their
      /// null flags. It then takes a full -8 snapshot, so the Z fields match what was just read. If
      /// no row is found, the fields keep their previous values.
      /// </summary>
      protected void Load0C15( )
      {
         /* Using cursor BC000C5 */
         pr_default.execute(3, new Object[] {A141SecUserId});
         if ( (pr_default.getStatus(3) != 101) )
         {
            RcdFound15 = 1;
            A149SecUserName = BC000C5_A149SecUserName[0];
            A150SecUserPassword = BC000C5_A150SecUserPassword[0];
            A151SecUserDescripcion = BC000C5_A151SecUserDescripcion[0];
            A166SecUserCargaPolizas = BC000C5_A166SecUserCargaPolizas[0];
            A216SecUserMail = BC000C5_A216SecUserMail[0];
            n216SecUserMail = BC000C5_n216SecUserMail[0];
            A217SecUserKey = BC000C5_A217SecUserKey[0];
            n217SecUserKey = BC000C5_n217SecUserKey[0];
            A218SecUserToken = BC000C5_A218SecUserToken[0];
            n218SecUserToken = BC000C5_n218SecUserToken[0];
            A219SecUserTokenFecha = BC000C5_A219SecUserTokenFecha[0];
            n219SecUserTokenFecha = BC000C5_n219SecUserTokenFecha[0];
            A152SecUserPadre = BC000C5_A152SecUserPadre[0];
            n152SecUserPadre = BC000C5_n152SecUserPadre[0];
            ZM0C15( -8) ;
         }
         pr_default.close(3);
         OnLoadActions0C15( ) ;
      }

      protected void OnLoadActions0C15( )
      {
         AV18Pgmname = "WWPBaseObjects.SecUser_BC";
      }

      /// <summary>
      /// Checks the values that refer to other rows or have a fixed format. It reuses
      /// standaloneModal so defaults are in place before checking. Each failure adds a message and
      /// sets AnyError, and every check below runs even after an earlier one fails.
      /// </summary>
      protected void CheckExtendedTable0C15( )
      {
         nIsDirty_15 = 0;
         standaloneModal( ) ;
         AV18Pgmname = "WWPBaseObjects.SecUser_BC";
         /* Using cursor BC000C4 */
         pr_default.execute(2, new Object[] {n152SecUserPadre, A152SecUserPadre});
         if ( (pr_default.getStatus(2) == 101) )
         {
            if ( 0 != A152SecUserPadre )
            {
               GX_msglist.addItem("No existe 'St Sec User Id'.", "ForeignKeyNotFound", 1, "SECUSERPADRE");
               AnyError = 1;
            }
         }
         pr_default.close(2);
         if ( ! ( ( GeneXus.Utils.GxRegex.IsMatch(A216SecUserMail,"^((\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*)|(\\s*))$") ) || String.IsNullOrEmpty(StringUtil.RTrim( A216SecUserMail)) ) )
         {
            GX_msglist.addItem("El valor de Sec User Mail no coincide con el patrón especificado", "OutOfRange", 1, "");
            AnyError = 1;
         }
         // DateTime.MinValue stands for an empty date and is accepted. Any other value must be on
         // or after 1753-01-01 00:00:00, so a token date in 1600 is rejected.
         if ( ! ( (DateTime.MinValue==A219SecUserTokenFecha) || ( A219SecUserTokenFecha >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0) ) ) )
         {
            GX_msglist.addItem("Campo Sec User Token Fecha fuera de rango", "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      protected void CloseExtendedTableCursors0C15( )
      {
         pr_default.close(2);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Only tests whether a row with A141SecUserId exists, through cursor 4 (BC000C6), and
      /// records the result in RcdFound15. It loads no field values.
      /// </summary>
      protected void GetKey0C15( )
      {
         /* Using cursor BC000C6 */
         pr_default.execute(4, new Object[] {A141SecUserId});
         if ( (pr_default.getStatus(4) != 101) )
         {
            RcdFound15 = 1;
         }
         else
         {
            RcdFound15 = 0;
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Fetches the full row by key through cursor 1 (BC000C3). Gx_mode is switched to "DSP" while
      /// the load runs and then put back, so standaloneModal and Load0C15 do not apply insert
      /// defaults over the fetched values. If the load raises an error, or no row is found, the
      /// non-key fields are blanked and RcdFound15 is set to 0.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000C3 */
         pr_default.execute(1, new Object[] {A141SecUserId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0C15( 8) ;
            RcdFound15 = 1;
            A141SecUserId = BC000C3_A141SecUserId[0];
            A149SecUserName = BC000C3_A149SecUserName[0];
            A150SecUserPassword = BC000C3_A150SecUserPassword[0];
            A151SecUserDescripcion = BC000C3_A151SecUserDescripcion[0];
            A166SecUserCargaPolizas = BC000C3_A166SecUserCargaPolizas[0];
            A216SecUserMail = BC000C3_A216SecUserMail[0];
            n216SecUserMail = BC000C3_n216SecUserMail[0];
            A217SecUserKey = BC000C3_A217SecUserKey[0];
            n217SecUserKey = BC000C3_n217SecUserKey[0];
            A218SecUserToken = BC000C3_A218SecUserToken[0];
            n218SecUserToken = BC000C3_n218SecUserToken[0];
            A219SecUserTokenFecha = BC000C3_A219SecUserTokenFecha[0];
            n219SecUserTokenFecha = BC000C3_n219SecUserTokenFecha[0];
            A152SecUserPadre = BC000C3_A152SecUserPadre[0];
            n152SecUserPadre = BC000C3_n152SecUserPadre[0];
            Z141SecUserId = A141SecUserId;
            sMode15 = Gx_mode ;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0C15( ) ;
            if ( AnyError == 1 )
            {
               RcdFound15 = 0;
               InitializeNonKey0C15( ) ;
            }
            Gx_mode = sMode15 ;
         }
         else
         {
            RcdFound15 = 0;
            InitializeNonKey0C15( ) ;
            sMode15 = Gx_mode ;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode15 ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Chooses the mode from existence, "INS" when the key is absent and "UPD" when it is
      /// present, then loads the row.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0C15( ) ;
         if ( RcdFound15 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Runs the confirm checks and then clears IsConfirmed again, so a later save still needs its
      /// own confirmation. update_Check and delete_Check reuse this method; CONFIRM_0C0 picks the
      /// delete branch from Gx_mode.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0C0( ) ;
         IsConfirmed = 0;
      }

      protected void update_Check( )
      {
         insert_Check( );
      }

      protected void delete_Check( )
      {
         insert_Check( );
      }

      /// <summary>
      /// Skipped for inserts. For other modes, cursor 0 (BC000C2) rereads the stored row, and a
      /// status of 103 is reported as locked. The row counts as changed if it has vanished (status
      /// 101) or if any stored column differs from its Z snapshot. The check is split over two
      /// conditions joined through Gx_longc, so the second condition also sees the first one's
      /// result. Cursor 0 is left open here and closed in EndLevel0C15.
      /// </summary>
      protected void CheckOptimisticConcurrency0C15( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC000C2 */
            pr_default.execute(0, new Object[] {A141SecUserId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecUser"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               Gx_longc = false;
               if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z149SecUserName, BC000C2_A149SecUserName[0]) != 0 ) || ( StringUtil.StrCmp(Z150SecUserPassword, BC000C2_A150SecUserPassword[0]) != 0 ) || ( StringUtil.StrCmp(Z151SecUserDescripcion, BC000C2_A151SecUserDescripcion[0]) != 0 ) || ( Z166SecUserCargaPolizas != BC000C2_A166SecUserCargaPolizas[0] ) || ( StringUtil.StrCmp(Z216SecUserMail, BC000C2_A216SecUserMail[0]) != 0 ) )
               {
                  Gx_longc = true ;
               }
               if ( Gx_longc || ( StringUtil.StrCmp(Z217SecUserKey, BC000C2_A217SecUserKey[0]) != 0 ) || ( StringUtil.StrCmp(Z218SecUserToken, BC000C2_A218SecUserToken[0]) != 0 ) || ( Z219SecUserTokenFecha != BC000C2_A219SecUserTokenFecha[0] ) || ( Z152SecUserPadre != BC000C2_A152SecUserPadre[0] ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   Object[]  {"SecUser"}), "RecordWasChanged", 1, "");
                  AnyError = 1;
               }
            }
         }
      }

      /// <summary>
      /// Insert pipeline: before-validate, extended checks, a full Z snapshot, concurrency check,
      /// after-confirm and before-insert rules, then cursor 5 inserts the row. Each stage runs only
      /// while AnyError is 0. If the concurrency check fails, the stored row is reloaded instead.
      /// </summary>
      protected void Insert0C15( )
      {
         BeforeValidate0C15( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0C15( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0C15( 0) ;
            CheckOptimisticConcurrency0C15( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0C15( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0C15( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000C7 */
                     pr_default.execute(5, new Object[] {A149SecUserName, A150SecUserPassword, A151SecUserDescripcion, A166SecUserCargaPolizas, n216SecUserMail, A216SecUserMail, n217SecUserKey, A217SecUserKey, n218SecUserToken, A218SecUserToken, n219SecUserTokenFecha, A219SecUserTokenFecha, n152SecUserPadre, A152SecUserPadre});
                     // The insert cursor returns the new key in its buffer. A141SecUserId is taken
                     // from there, so callers see the generated id after Insert.
                     A141SecUserId = BC000C7_A141SecUserId[0];
                     pr_default.close(5);
                     // Marks the SecUser table as updated in the smart cache of the Default store,
                     // so cached reads of it are treated as stale. Update0C15 and delete do the
                     // same after their writes.
                     dsDefault.SmartCacheProvider.SetUpdated("SecUser");
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           GX_msglist.addItem(context.GetMessage( "GXM_sucadded", ""), "SuccessfullyAdded", 0, "", true);
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               Load0C15( ) ;
            }
            EndLevel0C15( ) ;
         }
         CloseExtendedTableCursors0C15( ) ;
      }

      /// <summary>
      /// Update pipeline, the same as Insert0C15 but without the Z snapshot. The concurrency check
      /// must compare against the snapshot taken when the row was loaded. The write uses cursor 6
      /// with the key as the last parameter.
      /// </summary>
      protected void Update0C15( )
      {
         BeforeValidate0C15( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0C15( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0C15( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0C15( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0C15( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000C8 */
                     pr_default.execute(6, new Object[] {A149SecUserName, A150SecUserPassword, A151SecUserDescripcion, A166SecUserCargaPolizas, n216SecUserMail, A216SecUserMail, n217SecUserKey, A217SecUserKey, n218SecUserToken, A218SecUserToken, n219SecUserTokenFecha, A219SecUserTokenFecha, n152SecUserPadre, A152SecUserPadre, A141SecUserId});
                     pr_default.close(6);
                     dsDefault.SmartCacheProvider.SetUpdated("SecUser");
                     // The lock status of cursor 6 is read after the cursor has already been
                     // closed and the cache marked as updated.
                     if ( (pr_default.getStatus(6) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   Object[]  {"SecUser"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0C15( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Reloads the row after a successful update, so the A and Z fields, and
                           // the SDT later, reflect what is now stored.
                           getByPrimaryKey( ) ;
                           GX_msglist.addItem(context.GetMessage( "GXM_sucupdated", ""), "SuccessfullyUpdated", 0, "", true);
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0C15( ) ;
         }
         CloseExtendedTableCursors0C15( ) ;
      }

      protected void DeferredUpdate0C15( )
      {
      }

      /// <summary>
      /// Delete pipeline: concurrency check, then a check for rows that reference this user, then
      /// cursor 7 deletes by key. Gx_mode is forced to "DLT" on entry and again around
      /// EndLevel0C15. That makes EndLevel0C15 close cursor 0, which the concurrency check opened.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0C15( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0C15( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0C15( ) ;
            AfterConfirm0C15( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0C15( ) ;
               if ( AnyError == 0 )
               {
                  /* No cascading delete specified. */
                  /* Using cursor BC000C9 */
                  pr_default.execute(7, new Object[] {A141SecUserId});
                  pr_default.close(7);
                  dsDefault.SmartCacheProvider.SetUpdated("SecUser");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_sucdeleted", ""), "SuccessfullyDeleted", 0, "", true);
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         sMode15 = Gx_mode ;
         Gx_mode = "DLT";
         EndLevel0C15( ) ;
         Gx_mode = sMode15 ;
      }

      /// <summary>
      /// Blocks a delete while other rows reference this user. Cursors 8, 9 and 10 each probe a
      /// different referencing set: users whose parent is this one (BC000C10), the corredor link
      /// (BC000C11) and the role link (BC000C12). Each probe that finds a row adds its own message,
      /// so a user with both roles and child users reports both.
      /// </summary>
      protected void OnDeleteControls0C15( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            AV18Pgmname = "WWPBaseObjects.SecUser_BC";
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000C10 */
            pr_default.execute(8, new Object[] {A141SecUserId});
            if ( (pr_default.getStatus(8) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"User"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(8);
            /* Using cursor BC000C11 */
            pr_default.execute(9, new Object[] {A141SecUserId});
            if ( (pr_default.getStatus(9) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Sec User Corredor"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(9);
            /* Using cursor BC000C12 */
            pr_default.execute(10, new Object[] {A141SecUserId});
            if ( (pr_default.getStatus(10) != 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_del", new   Object[]  {"Sec User Role"}), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(10);
         }
      }

      /// <summary>
      /// Shared closing step of every write. It closes cursor 0 unless inserting, runs the
      /// before-complete rule, and sets trnEnded only on success so AfterTrn reacts. On error it
      /// clears the pending redirect and the user return code.
      /// </summary>
      protected void EndLevel0C15( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0C15( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 11 (BC000C13) for A141SecUserId and loads the first row, if there is one. The
      /// cursor stays open for ScanKeyNext0C15 and must be closed with ScanKeyEnd0C15.
      /// </summary>
      public void ScanKeyStart0C15( )
      {
         /* Scan By routine */
         /* Using cursor BC000C13 */
         pr_default.execute(11, new Object[] {A141SecUserId});
         RcdFound15 = 0;
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound15 = 1;
            A141SecUserId = BC000C13_A141SecUserId[0];
            A149SecUserName = BC000C13_A149SecUserName[0];
            A150SecUserPassword = BC000C13_A150SecUserPassword[0];
            A151SecUserDescripcion = BC000C13_A151SecUserDescripcion[0];
            A166SecUserCargaPolizas = BC000C13_A166SecUserCargaPolizas[0];
            A216SecUserMail = BC000C13_A216SecUserMail[0];
            n216SecUserMail = BC000C13_n216SecUserMail[0];
            A217SecUserKey = BC000C13_A217SecUserKey[0];
            n217SecUserKey = BC000C13_n217SecUserKey[0];
            A218SecUserToken = BC000C13_A218SecUserToken[0];
            n218SecUserToken = BC000C13_n218SecUserToken[0];
            A219SecUserTokenFecha = BC000C13_A219SecUserTokenFecha[0];
            n219SecUserTokenFecha = BC000C13_n219SecUserTokenFecha[0];
            A152SecUserPadre = BC000C13_A152SecUserPadre[0];
            n152SecUserPadre = BC000C13_n152SecUserPadre[0];
         }
         /* Load Subordinate Levels */
      }

      /// <summary>
      /// Advances cursor 11 and reloads the fields. ScanKeyLoad0C15 switches Gx_mode to "DSP" for
      /// the copy and then restores it.
      /// </summary>
      protected void ScanKeyNext0C15( )
      {
         /* Scan next routine */
         pr_default.readNext(11);
         RcdFound15 = 0;
         ScanKeyLoad0C15( ) ;
      }

      protected void ScanKeyLoad0C15( )
      {
         sMode15 = Gx_mode ;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound15 = 1;
            A141SecUserId = BC000C13_A141SecUserId[0];
            A149SecUserName = BC000C13_A149SecUserName[0];
            A150SecUserPassword = BC000C13_A150SecUserPassword[0];
            A151SecUserDescripcion = BC000C13_A151SecUserDescripcion[0];
            A166SecUserCargaPolizas = BC000C13_A166SecUserCargaPolizas[0];
            A216SecUserMail = BC000C13_A216SecUserMail[0];
            n216SecUserMail = BC000C13_n216SecUserMail[0];
            A217SecUserKey = BC000C13_A217SecUserKey[0];
            n217SecUserKey = BC000C13_n217SecUserKey[0];
            A218SecUserToken = BC000C13_A218SecUserToken[0];
            n218SecUserToken = BC000C13_n218SecUserToken[0];
            A219SecUserTokenFecha = BC000C13_A219SecUserTokenFecha[0];
            n219SecUserTokenFecha = BC000C13_n219SecUserTokenFecha[0];
            A152SecUserPadre = BC000C13_A152SecUserPadre[0];
            n152SecUserPadre = BC000C13_n152SecUserPadre[0];
         }
         Gx_mode = sMode15 ;
      }

      protected void ScanKeyEnd0C15( )
      {
         pr_default.close(11);
      }

      protected void AfterConfirm0C15( )
      {
         /* After Confirm Rules */
      }

      /// <summary>
      /// Sets the parent user from the session's WWP context. Any user id other than 1 becomes the
      /// parent; for user 1 the parent is stored as 0 and flagged null. For example, user 7
      /// creating a user stores 7 as the parent. An insert is then rejected when prcexisteusuario
      /// reports that the name already exists.
      /// </summary>
      protected void BeforeInsert0C15( )
      {
         /* Before Insert Rules */
         if ( AV15WWPContext.gxTpr_Userid != 1 )
         {
            A152SecUserPadre = AV15WWPContext.gxTpr_Userid;
            n152SecUserPadre = false;
         }
         else
         {
            if ( AV15WWPContext.gxTpr_Userid == 1 )
            {
               A152SecUserPadre = 0;
               n152SecUserPadre = false;
               n152SecUserPadre = true;
            }
         }
         if ( new prcexisteusuario(context).executeUdp(  A149SecUserName) )
         {
            GX_msglist.addItem("El usuario a registrar ya existe.", 1, "");
            AnyError = 1;
         }
      }

      protected void BeforeUpdate0C15( )
      {
         /* Before Update Rules */
      }

      protected void BeforeDelete0C15( )
      {
         /* Before Delete Rules */
      }

      protected void BeforeComplete0C15( )
      {
         /* Before Complete Rules */
      }

      protected void BeforeValidate0C15( )
      {
         /* Before Validate Rules */
      }

      protected void DisableAttributes0C15( )
      {
      }

      protected void send_integrity_lvl_hashes0C15( )
      {
      }

      /// <summary>
      /// AddRow0C15 and ReadRow0C15 move data between the fields and the SDT held in
      /// bcwwpbaseobjects_SecUser: VarsToRow15 writes into the SDT and RowToVars15 reads from it.
      /// </summary>
      protected void AddRow0C15( )
      {
         VarsToRow15( bcwwpbaseobjects_SecUser) ;
      }

      protected void ReadRow0C15( )
      {
         RowToVars15( bcwwpbaseobjects_SecUser, 1) ;
      }

      /// <summary>
      /// Resets every non-key field and its Z snapshot to empty, zero or false, and
      /// DateTime.MinValue for the date. The null flags are set to false.
      /// </summary>
      protected void InitializeNonKey0C15( )
      {
         A152SecUserPadre = 0;
         n152SecUserPadre = false;
         A149SecUserName = "";
         A150SecUserPassword = "";
         A151SecUserDescripcion = "";
         A216SecUserMail = "";
         n216SecUserMail = false;
         A217SecUserKey = "";
         n217SecUserKey = false;
         A218SecUserToken = "";
         n218SecUserToken = false;
         A219SecUserTokenFecha = DateTime.MinValue;
         n219SecUserTokenFecha = false;
         A166SecUserCargaPolizas = false;
         Z149SecUserName = "";
         Z150SecUserPassword = "";
         Z151SecUserDescripcion = "";
         Z166SecUserCargaPolizas = false;
         Z216SecUserMail = "";
         Z217SecUserKey = "";
         Z218SecUserToken = "";
         Z219SecUserTokenFecha = DateTime.MinValue;
         Z152SecUserPadre = 0;
      }

      protected void InitAll0C15( )
      {
         A141SecUserId = 0;
         InitializeNonKey0C15( ) ;
      }

      /// <summary>
      /// Copies the insert default for CargaPolizas from i166SecUserCargaPolizas, which initialize
      /// sets to false.
      /// </summary>
      protected void StandaloneModalInsert( )
      {
         A166SecUserCargaPolizas = i166SecUserCargaPolizas;
      }

      protected bool IsIns( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0) ;
      }

      protected bool IsDlt( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DLT")==0) ;
      }

      protected bool IsUpd( )
      {
         return (StringUtil.StrCmp(Gx_mode, "UPD")==0) ;
      }

      protected bool IsDsp( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DSP")==0) ;
      }

      /// <summary>
      /// Writes current values, Z snapshots and null flags into the SDT. The null flags are stored
      /// as 0 or 1 shorts through Convert.ToInt16.
      /// </summary>
      public void VarsToRow15( SdtSecUser obj15 )
      {
         obj15.gxTpr_Mode = Gx_mode;
         obj15.gxTpr_Secuserpadre = A152SecUserPadre;
         obj15.gxTpr_Secusername = A149SecUserName;
         obj15.gxTpr_Secuserpassword = A150SecUserPassword;
         obj15.gxTpr_Secuserdescripcion = A151SecUserDescripcion;
         obj15.gxTpr_Secusermail = A216SecUserMail;
         obj15.gxTpr_Secuserkey = A217SecUserKey;
         obj15.gxTpr_Secusertoken = A218SecUserToken;
         obj15.gxTpr_Secusertokenfecha = A219SecUserTokenFecha;
         obj15.gxTpr_Secusercargapolizas = A166SecUserCargaPolizas;
         obj15.gxTpr_Secuserid = A141SecUserId;
         obj15.gxTpr_Secuserid_Z = Z141SecUserId;
         obj15.gxTpr_Secusername_Z = Z149SecUserName;
         obj15.gxTpr_Secuserpassword_Z = Z150SecUserPassword;
         obj15.gxTpr_Secuserdescripcion_Z = Z151SecUserDescripcion;
         obj15.gxTpr_Secuserpadre_Z = Z152SecUserPadre;
         obj15.gxTpr_Secusercargapolizas_Z = Z166SecUserCargaPolizas;
         obj15.gxTpr_Secusermail_Z = Z216SecUserMail;
         obj15.gxTpr_Secuserkey_Z = Z217SecUserKey;
         obj15.gxTpr_Secusertoken_Z = Z218SecUserToken;
         obj15.gxTpr_Secusertokenfecha_Z = Z219SecUserTokenFecha;
         obj15.gxTpr_Secuserpadre_N = Convert.ToInt16(n152SecUserPadre);
         obj15.gxTpr_Secusermail_N = Convert.ToInt16(n216SecUserMail);
         obj15.gxTpr_Secuserkey_N = Convert.ToInt16(n217SecUserKey);
         obj15.gxTpr_Secusertoken_N = Convert.ToInt16(n218SecUserToken);
         obj15.gxTpr_Secusertokenfecha_N = Convert.ToInt16(n219SecUserTokenFecha);
         obj15.gxTpr_Mode = Gx_mode;
      }

      public void KeyVarsToRow15( SdtSecUser obj15 )
      {
         obj15.gxTpr_Secuserid = A141SecUserId;
      }

      /// <summary>
      /// Reads the SDT back into the fields. Each null flag is first set to false next to its value
      /// and then overwritten from the SDT's _N member, so the SDT's flag is the one that remains.
      /// The forceLoad argument is not read here.
      /// </summary>
      public void RowToVars15( SdtSecUser obj15 ,
                               int forceLoad )
      {
         Gx_mode = obj15.gxTpr_Mode;
         A152SecUserPadre = obj15.gxTpr_Secuserpadre;
         n152SecUserPadre = false;
         A149SecUserName = obj15.gxTpr_Secusername;
         A150SecUserPassword = obj15.gxTpr_Secuserpassword;
         A151SecUserDescripcion = obj15.gxTpr_Secuserdescripcion;
         A216SecUserMail = obj15.gxTpr_Secusermail;
         n216SecUserMail = false;
         A217SecUserKey = obj15.gxTpr_Secuserkey;
         n217SecUserKey = false;
         A218SecUserToken = obj15.gxTpr_Secusertoken;
         n218SecUserToken = false;
         A219SecUserTokenFecha = obj15.gxTpr_Secusertokenfecha;
         n219SecUserTokenFecha = false;
         A166SecUserCargaPolizas = obj15.gxTpr_Secusercargapolizas;
         A141SecUserId = obj15.gxTpr_Secuserid;
         Z141SecUserId = obj15.gxTpr_Secuserid_Z;
         Z149SecUserName = obj15.gxTpr_Secusername_Z;
         Z150SecUserPassword = obj15.gxTpr_Secuserpassword_Z;
         Z151SecUserDescripcion = obj15.gxTpr_Secuserdescripcion_Z;
         Z152SecUserPadre = obj15.gxTpr_Secuserpadre_Z;
         Z166SecUserCargaPolizas = obj15.gxTpr_Secusercargapolizas_Z;
         Z216SecUserMail = obj15.gxTpr_Secusermail_Z;
         Z217SecUserKey = obj15.gxTpr_Secuserkey_Z;
         Z218SecUserToken = obj15.gxTpr_Secusertoken_Z;
         Z219SecUserTokenFecha = obj15.gxTpr_Secusertokenfecha_Z;
         n152SecUserPadre = Convert.ToBoolean(obj15.gxTpr_Secuserpadre_N);
         n216SecUserMail = Convert.ToBoolean(obj15.gxTpr_Secusermail_N);
         n217SecUserKey = Convert.ToBoolean(obj15.gxTpr_Secuserkey_N);
         n218SecUserToken = Convert.ToBoolean(obj15.gxTpr_Secusertoken_N);
         n219SecUserTokenFecha = Convert.ToBoolean(obj15.gxTpr_Secusertokenfecha_N);
         Gx_mode = obj15.gxTpr_Mode;
      }

      /// <summary>
      /// Loads a row by the key in obj[0], cast to short. Messages go to LclMsgLst while it runs,
      /// and the caller's list is restored at the end. A found row sets the mode to "UPD"; a
      /// missing row sets "INS" and also reports PrimaryKeyNotFound with AnyError set to 1.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A141SecUserId = (short)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0C15( ) ;
         ScanKeyStart0C15( ) ;
         if ( RcdFound15 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z141SecUserId = A141SecUserId;
         }
         ZM0C15( -8) ;
         OnLoadActions0C15( ) ;
         AddRow0C15( ) ;
         ScanKeyEnd0C15( ) ;
         if ( RcdFound15 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Same flow as LoadKey, but the key comes from the SDT already held. It clears the message
      /// list that is current on entry before swapping in the local one.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         RowToVars15( bcwwpbaseobjects_SecUser, 0) ;
         ScanKeyStart0C15( ) ;
         if ( RcdFound15 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z141SecUserId = A141SecUserId;
         }
         ZM0C15( -8) ;
         OnLoadActions0C15( ) ;
         AddRow0C15( ) ;
         ScanKeyEnd0C15( ) ;
         if ( RcdFound15 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Decides the write from the mode and whether the key exists. Insert mode always inserts.
      /// When the row exists: a changed key is rejected and restored, "DLT" deletes, and anything
      /// else updates. When the row is missing: "DLT" is rejected, a changed key in "UPD" is
      /// rejected and otherwise inserted, an unchanged key in "UPD" reports the row as deleted, and
      /// anything else inserts. For example, "UPD" with key 3 loaded and key 3 gone from the table
      /// ends with GXM_recdeleted.
      /// </summary>
      protected void SaveImpl( )
      {
         nKeyPressed = 1;
         GetKey0C15( ) ;
         if ( IsIns( )  )
         {
            /* Insert record */
            Insert0C15( ) ;
         }
         else
         {
            if ( RcdFound15 == 1 )
            {
               if ( A141SecUserId != Z141SecUserId )
               {
                  A141SecUserId = Z141SecUserId;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  // The delete branch calls AfterTrn here, and SaveImpl calls it again at its end.
                  // The second call does nothing, because the first has already reset trnEnded.
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  /* Update record */
                  Update0C15( ) ;
               }
            }
            else
            {
               if ( IsDlt( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( A141SecUserId != Z141SecUserId )
               {
                  if ( IsUpd( ) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     /* Insert record */
                     Insert0C15( ) ;
                  }
               }
               else if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  /* Insert record */
                  Insert0C15( ) ;
               }
            }
         }
         AfterTrn( ) ;
      }

      /// <summary>
      /// Public save: redirects messages to the local list, clears errors, and sets IsConfirmed to
      /// 1 so the pipeline writes without a separate confirm step. It then pulls the SDT, saves,
      /// and pushes the result back into the SDT. Callers read the outcome through Errors and
      /// GetMessages.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars15( bcwwpbaseobjects_SecUser, 0) ;
         SaveImpl( ) ;
         VarsToRow15( bcwwpbaseobjects_SecUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Forces an insert whatever the SDT's mode was, and returns true when AnyError is 0.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars15( bcwwpbaseobjects_SecUser, 0) ;
         Gx_mode = "INS";
         Insert0C15( ) ;
         AfterTrn( ) ;
         VarsToRow15( bcwwpbaseobjects_SecUser) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// In "UPD" mode this is a normal save. Otherwise a second SdtSecUser loads the stored row by
      /// key, applies the changed values from this SDT through UpdateDirties, and saves. Its
      /// message list, error state and resulting mode are then copied into this component.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtSecUser auxBC = new SdtSecUser(context) ;
            IGxSilentTrn auxTrn = auxBC.getTransaction() ;
            auxBC.Load(A141SecUserId);
            if ( auxTrn.Errors() == 0 )
            {
               auxBC.UpdateDirties(bcwwpbaseobjects_SecUser);
               auxBC.Save();
            }
            LclMsgLst = auxTrn.GetMessages();
            AnyError = (short)(auxTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( auxTrn.Errors() == 0 )
            {
               Gx_mode = auxTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars15( bcwwpbaseobjects_SecUser, 0) ;
         UpdateImpl( ) ;
         VarsToRow15( bcwwpbaseobjects_SecUser) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert first. It falls back to UpdateImpl only when the insert failed and the
      /// first message's value is "DuplicatePrimaryKey"; any other insert error is returned as is.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars15( bcwwpbaseobjects_SecUser, 0) ;
         Gx_mode = "INS";
         Insert0C15( ) ;
         if ( AnyError == 1 )
         {
            if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
            {
               AnyError = 0;
               context.GX_msglist.removeAllItems();
               UpdateImpl( ) ;
            }
         }
         else
         {
            AfterTrn( ) ;
         }
         VarsToRow15( bcwwpbaseobjects_SecUser) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Runs the same routing as SaveImpl, but through the *_Check methods, which validate without
      /// writing. IsConfirmed is kept at 0, and the data stores are rolled back at the end, so any
      /// work done during the checks is undone. When the row exists, insert mode reports
      /// DuplicatePrimaryKey instead of inserting.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars15( bcwwpbaseobjects_SecUser, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0C15( ) ;
         if ( RcdFound15 == 1 )
         {
            if ( IsIns( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( A141SecUserId != Z141SecUserId )
            {
               A141SecUserId = Z141SecUserId;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( IsDlt( ) )
            {
               delete_Check( ) ;
            }
            else
            {
               Gx_mode = "UPD";
               update_Check( ) ;
            }
         }
         else
         {
            if ( A141SecUserId != Z141SecUserId )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( IsUpd( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check( ) ;
               }
            }
         }
         pr_default.close(1);
         context.RollbackDataStores("wwpbaseobjects.secuser_bc",pr_default);
         VarsToRow15( bcwwpbaseobjects_SecUser) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Collapses AnyError to 0 or 1. UpdateImpl copies this value back as the error state of the
      /// component that called it.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
         {
            return 0 ;
         }
         return 1 ;
      }

      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst ;
      }

      /// <summary>
      /// Reads the mode from the SDT, not from Gx_mode, and updates Gx_mode with it on the way out.
      /// </summary>
      public String GetMode( )
      {
         Gx_mode = bcwwpbaseobjects_SecUser.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( String lMode )
      {
         Gx_mode = lMode;
         bcwwpbaseobjects_SecUser.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Attaches a different SDT and gives it "INS" when its mode is empty. When sdtToBc is 1, the
      /// component's current fields are written into the new SDT; any other value reads the SDT
      /// into the fields. When the same SDT is passed again, only the empty-mode default is
      /// applied.
      /// </summary>
      public void SetSDT( GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcwwpbaseobjects_SecUser )
         {
            bcwwpbaseobjects_SecUser = (SdtSecUser)(sdt);
            if ( StringUtil.StrCmp(bcwwpbaseobjects_SecUser.gxTpr_Mode, "") == 0 )
            {
               bcwwpbaseobjects_SecUser.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow15( bcwwpbaseobjects_SecUser) ;
            }
            else
            {
               RowToVars15( bcwwpbaseobjects_SecUser, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcwwpbaseobjects_SecUser.gxTpr_Mode, "") == 0 )
            {
               bcwwpbaseobjects_SecUser.gxTpr_Mode = "INS";
            }
         }
      }

      public void ReloadFromSDT( )
      {
         RowToVars15( bcwwpbaseobjects_SecUser, 1) ;
      }

      /// <summary>
      /// Sets mustCommit to true.
      /// </summary>
      public void ForceCommitOnExit( )
      {
         mustCommit = true ;
      }

      public SdtSecUser SecUser_BC
      {
         get {
            return bcwwpbaseobjects_SecUser ;
         }

      }

      /// <summary>
      /// As an HTTP entry point, this only creates and initializes the object; createObjects and
      /// Process do nothing.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Flushes output and closes cursor 1. The database connections are closed only when this
      /// instance owns its context (IsMain).
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer( );
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
      }

      /// <summary>
      /// Allocates the one-element buffers that each cursor fills and binds them to pr_default. The
      /// position of each buffer group in the array is the cursor number used by execute: 0 is
      /// BC000C2, 1 is BC000C3 and so on up to 11 for BC000C13. Positions 6 and 7 are empty because
      /// the update and delete return no columns. Adding or reordering a cursor means keeping this
      /// array aligned with those numbers.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         AV15WWPContext = new SdtWWPContext(context);
         AV18Pgmname = "";
         AV11TrnContext = new SdtWWPTransactionContext(context);
         AV12WebSession = context.GetSession();
         AV17TrnContextAtt = new SdtWWPTransactionContext_Attribute(context);
         Z149SecUserName = "";
         A149SecUserName = "";
         Z150SecUserPassword = "";
         A150SecUserPassword = "";
         Z151SecUserDescripcion = "";
         A151SecUserDescripcion = "";
         Z216SecUserMail = "";
         A216SecUserMail = "";
         Z217SecUserKey = "";
         A217SecUserKey = "";
         Z218SecUserToken = "";
         A218SecUserToken = "";
         Z219SecUserTokenFecha = DateTime.MinValue;
         A219SecUserTokenFecha = DateTime.MinValue;
         BC000C5_A141SecUserId = new short[1] ;
         BC000C5_A149SecUserName = new string[] {""} ;
         BC000C5_A150SecUserPassword = new string[] {""} ;
         BC000C5_A151SecUserDescripcion = new string[] {""} ;
         BC000C5_A166SecUserCargaPolizas = new bool[] {false} ;
         BC000C5_A216SecUserMail = new string[] {""} ;
         BC000C5_n216SecUserMail = new bool[] {false} ;
         BC000C5_A217SecUserKey = new string[] {""} ;
         BC000C5_n217SecUserKey = new bool[] {false} ;
         BC000C5_A218SecUserToken = new string[] {""} ;
         BC000C5_n218SecUserToken = new bool[] {false} ;
         BC000C5_A219SecUserTokenFecha = new DateTime[] {DateTime.MinValue} ;
         BC000C5_n219SecUserTokenFecha = new bool[] {false} ;
         BC000C5_A152SecUserPadre = new short[1] ;
         BC000C5_n152SecUserPadre = new bool[] {false} ;
         BC000C4_A152SecUserPadre = new short[1] ;
         BC000C4_n152SecUserPadre = new bool[] {false} ;
         BC000C6_A141SecUserId = new short[1] ;
         BC000C3_A141SecUserId = new short[1] ;
         BC000C3_A149SecUserName = new string[] {""} ;
         BC000C3_A150SecUserPassword = new string[] {""} ;
         BC000C3_A151SecUserDescripcion = new string[] {""} ;
         BC000C3_A166SecUserCargaPolizas = new bool[] {false} ;
         BC000C3_A216SecUserMail = new string[] {""} ;
         BC000C3_n216SecUserMail = new bool[] {false} ;
         BC000C3_A217SecUserKey = new string[] {""} ;
         BC000C3_n217SecUserKey = new bool[] {false} ;
         BC000C3_A218SecUserToken = new string[] {""} ;
         BC000C3_n218SecUserToken = new bool[] {false} ;
         BC000C3_A219SecUserTokenFecha = new DateTime[] {DateTime.MinValue} ;
         BC000C3_n219SecUserTokenFecha = new bool[] {false} ;
         BC000C3_A152SecUserPadre = new short[1] ;
         BC000C3_n152SecUserPadre = new bool[] {false} ;
         sMode15 = "";
         BC000C2_A141SecUserId = new short[1] ;
         BC000C2_A149SecUserName = new string[] {""} ;
         BC000C2_A150SecUserPassword = new string[] {""} ;
         BC000C2_A151SecUserDescripcion = new string[] {""} ;
         BC000C2_A166SecUserCargaPolizas = new bool[] {false} ;
         BC000C2_A216SecUserMail = new string[] {""} ;
         BC000C2_n216SecUserMail = new bool[] {false} ;
         BC000C2_A217SecUserKey = new string[] {""} ;
         BC000C2_n217SecUserKey = new bool[] {false} ;
         BC000C2_A218SecUserToken = new string[] {""} ;
         BC000C2_n218SecUserToken = new bool[] {false} ;
         BC000C2_A219SecUserTokenFecha = new DateTime[] {DateTime.MinValue} ;
         BC000C2_n219SecUserTokenFecha = new bool[] {false} ;
         BC000C2_A152SecUserPadre = new short[1] ;
         BC000C2_n152SecUserPadre = new bool[] {false} ;
         BC000C7_A141SecUserId = new short[1] ;
         BC000C10_A152SecUserPadre = new short[1] ;
         BC000C10_n152SecUserPadre = new bool[] {false} ;
         BC000C11_A31PCCorredorId = new long[1] ;
         BC000C11_A141SecUserId = new short[1] ;
         BC000C12_A141SecUserId = new short[1] ;
         BC000C12_A139SecRoleId = new short[1] ;
         BC000C13_A141SecUserId = new short[1] ;
         BC000C13_A149SecUserName = new string[] {""} ;
         BC000C13_A150SecUserPassword = new string[] {""} ;
         BC000C13_A151SecUserDescripcion = new string[] {""} ;
         BC000C13_A166SecUserCargaPolizas = new bool[] {false} ;
         BC000C13_A216SecUserMail = new string[] {""} ;
         BC000C13_n216SecUserMail = new bool[] {false} ;
         BC000C13_A217SecUserKey = new string[] {""} ;
         BC000C13_n217SecUserKey = new bool[] {false} ;
         BC000C13_A218SecUserToken = new string[] {""} ;
         BC000C13_n218SecUserToken = new bool[] {false} ;
         BC000C13_A219SecUserTokenFecha = new DateTime[] {DateTime.MinValue} ;
         BC000C13_n219SecUserTokenFecha = new bool[] {false} ;
         BC000C13_A152SecUserPadre = new short[1] ;
         BC000C13_n152SecUserPadre = new bool[] {false} ;
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         pr_sc3 = new DataStoreProvider(context, new GeneXus.Programs.wwpbaseobjects.secuser_bc__sc3(),
            new Object[][] {}
         );
         pr_sof = new DataStoreProvider(context, new GeneXus.Programs.wwpbaseobjects.secuser_bc__sof(),
            new Object[][] {}
         );
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.wwpbaseobjects.secuser_bc__default(),
            new Object[][] {
                new Object[] {
               BC000C2_A141SecUserId, BC000C2_A149SecUserName, BC000C2_A150SecUserPassword, BC000C2_A151SecUserDescripcion, BC000C2_A166SecUserCargaPolizas, BC000C2_A216SecUserMail, BC000C2_n216SecUserMail, BC000C2_A217SecUserKey, BC000C2_n217SecUserKey, BC000C2_A218SecUserToken,
               BC000C2_n218SecUserToken, BC000C2_A219SecUserTokenFecha, BC000C2_n219SecUserTokenFecha, BC000C2_A152SecUserPadre, BC000C2_n152SecUserPadre
               }
               , new Object[] {
               BC000C3_A141SecUserId, BC000C3_A149SecUserName, BC000C3_A150SecUserPassword, BC000C3_A151SecUserDescripcion, BC000C3_A166SecUserCargaPolizas, BC000C3_A216SecUserMail, BC000C3_n216SecUserMail, BC000C3_A217SecUserKey, BC000C3_n217SecUserKey, BC000C3_A218SecUserToken,
               BC000C3_n218SecUserToken, BC000C3_A219SecUserTokenFecha, BC000C3_n219SecUserTokenFecha, BC000C3_A152SecUserPadre, BC000C3_n152SecUserPadre
               }
               , new Object[] {
               BC000C4_A152SecUserPadre
               }
               , new Object[] {
               BC000C5_A141SecUserId, BC000C5_A149SecUserName, BC000C5_A150SecUserPassword, BC000C5_A151SecUserDescripcion, BC000C5_A166SecUserCargaPolizas, BC000C5_A216SecUserMail, BC000C5_n216SecUserMail, BC000C5_A217SecUserKey, BC000C5_n217SecUserKey, BC000C5_A218SecUserToken,
               BC000C5_n218SecUserToken, BC000C5_A219SecUserTokenFecha, BC000C5_n219SecUserTokenFecha, BC000C5_A152SecUserPadre, BC000C5_n152SecUserPadre
               }
               , new Object[] {
               BC000C6_A141SecUserId
               }
               , new Object[] {
               BC000C7_A141SecUserId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000C10_A152SecUserPadre
               }
               , new Object[] {
               BC000C11_A31PCCorredorId, BC000C11_A141SecUserId
               }
               , new Object[] {
               BC000C12_A141SecUserId, BC000C12_A139SecRoleId
               }
               , new Object[] {
               BC000C13_A141SecUserId, BC000C13_A149SecUserName, BC000C13_A150SecUserPassword, BC000C13_A151SecUserDescripcion, BC000C13_A166SecUserCargaPolizas, BC000C13_A216SecUserMail, BC000C13_n216SecUserMail, BC000C13_A217SecUserKey, BC000C13_n217SecUserKey, BC000C13_A218SecUserToken,
               BC000C13_n218SecUserToken, BC000C13_A219SecUserTokenFecha, BC000C13_n219SecUserTokenFecha, BC000C13_A152SecUserPadre, BC000C13_n152SecUserPadre
               }
            }
         );
         // The CargaPolizas default is false in the current value, its snapshot and the insert
         // default alike.
         Z166SecUserCargaPolizas = false;
         A166SecUserCargaPolizas = false;
         i166SecUserCargaPolizas = false;
         AV18Pgmname = "WWPBaseObjects.SecUser_BC";
         // The start event runs at the end of initialize, so the WWP context is loaded and the
         // authorization check runs before any public entry point can be used.
         INITTRN( ) ;
         /* Execute Start event if defined. */
         /* Execute user event: E120C2 */
         E120C2 ();
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Explicit interface implementation that exposes the same context field this class uses
      /// internally.
      /// </summary>
      GeneXus.Application.IGxContext GeneXus.Utils.IGxSilentTrn.context
      {
         get {
            return context ;
         }

         set {
            context = value;
         }

      }

      /// <summary>
      /// Set to 1 by the public write methods and by CONFIRM_0C0 on success; insert_Check resets it
      /// to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// Shared error flag: 0 means no error and 1 means failure. Every pipeline stage checks it
      /// before running, and each public method resets it on entry.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      /// <summary>
      /// Z141SecUserId is the key as last loaded or saved. SaveImpl and Check compare it with
      /// A141SecUserId to detect an attempt to change the key of an existing row.
      /// </summary>
      private short Z141SecUserId ;
      private short A141SecUserId ;
      private short AV16Insert_SecUserPadre ;
      /// <summary>
      /// This field is not read; ZM0C15 works from its own parameter of the same name.
      /// </summary>
      private short GX_JID ;
      private short Z152SecUserPadre ;
      private short A152SecUserPadre ;
      /// <summary>
      /// Screen flag read by standaloneModal; standaloneNotModal sets it to 0.
      /// </summary>
      private short Gx_BScreen ;
      /// <summary>
      /// Result of the last lookup: 1 when a row was found and 0 otherwise. Every cursor read sets
      /// it.
      /// </summary>
      private short RcdFound15 ;
      private short nIsDirty_15 ;
      /// <summary>
      /// Set to 1 by EndLevel0C15 after a successful write and reset by AfterTrn.
      /// </summary>
      private int trnEnded ;
      private int AV19GXV1 ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current operation: "INS", "UPD", "DLT", "DSP" or empty before the first SDT is attached.
      /// GetMode and SetMode keep it in step with the SDT's own mode.
      /// </summary>
      private string Gx_mode ;
      private string AV18Pgmname ;
      /// <summary>
      /// Holds Gx_mode while it is temporarily switched to "DSP" or "DLT", so it can be restored
      /// afterwards.
      /// </summary>
      private string sMode15 ;
      private DateTime Z219SecUserTokenFecha ;
      private DateTime A219SecUserTokenFecha ;
      private bool AV9IsAuthorized ;
      private bool Z166SecUserCargaPolizas ;
      private bool A166SecUserCargaPolizas ;
      /// <summary>
      /// Each n-prefixed flag marks its column as null for the database. The flags are passed
      /// beside their value in the insert and update parameters.
      /// </summary>
      private bool n216SecUserMail ;
      private bool n217SecUserKey ;
      private bool n218SecUserToken ;
      private bool n219SecUserTokenFecha ;
      private bool n152SecUserPadre ;
      /// <summary>
      /// Carries the result of the first half of the concurrency comparison into the second half.
      /// </summary>
      private bool Gx_longc ;
      private bool i166SecUserCargaPolizas ;
      private bool mustCommit ;
      private string Z149SecUserName ;
      private string A149SecUserName ;
      private string Z150SecUserPassword ;
      private string A150SecUserPassword ;
      private string Z151SecUserDescripcion ;
      private string A151SecUserDescripcion ;
      private string Z216SecUserMail ;
      private string A216SecUserMail ;
      private string Z217SecUserKey ;
      private string A217SecUserKey ;
      private string Z218SecUserToken ;
      private string A218SecUserToken ;
      private IGxSession AV12WebSession ;
      /// <summary>
      /// The SDT this component reads from and writes back to. SetSDT replaces it, and the
      /// SecUser_BC property exposes it.
      /// </summary>
      private SdtSecUser bcwwpbaseobjects_SecUser ;
      private IGxDataStore dsSC3 ;
      private IGxDataStore dsSOF ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for the Default data store. Its cursors 0 to 11 are bound in initialize and fill
      /// the BC000C* buffers below.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers: a successful execute or readNext on the matching cursor writes the
      /// current row's columns into index 0, and the code copies them into the A fields from there.
      /// </summary>
      private short[] BC000C5_A141SecUserId ;
      private string[] BC000C5_A149SecUserName ;
      private string[] BC000C5_A150SecUserPassword ;
      private string[] BC000C5_A151SecUserDescripcion ;
      private bool[] BC000C5_A166SecUserCargaPolizas ;
      private string[] BC000C5_A216SecUserMail ;
      private bool[] BC000C5_n216SecUserMail ;
      private string[] BC000C5_A217SecUserKey ;
      private bool[] BC000C5_n217SecUserKey ;
      private string[] BC000C5_A218SecUserToken ;
      private bool[] BC000C5_n218SecUserToken ;
      private DateTime[] BC000C5_A219SecUserTokenFecha ;
      private bool[] BC000C5_n219SecUserTokenFecha ;
      private short[] BC000C5_A152SecUserPadre ;
      private bool[] BC000C5_n152SecUserPadre ;
      private short[] BC000C4_A152SecUserPadre ;
      private bool[] BC000C4_n152SecUserPadre ;
      private short[] BC000C6_A141SecUserId ;
      private short[] BC000C3_A141SecUserId ;
      private string[] BC000C3_A149SecUserName ;
      private string[] BC000C3_A150SecUserPassword ;
      private string[] BC000C3_A151SecUserDescripcion ;
      private bool[] BC000C3_A166SecUserCargaPolizas ;
      private string[] BC000C3_A216SecUserMail ;
      private bool[] BC000C3_n216SecUserMail ;
      private string[] BC000C3_A217SecUserKey ;
      private bool[] BC000C3_n217SecUserKey ;
      private string[] BC000C3_A218SecUserToken ;
      private bool[] BC000C3_n218SecUserToken ;
      private DateTime[] BC000C3_A219SecUserTokenFecha ;
      private bool[] BC000C3_n219SecUserTokenFecha ;
      private short[] BC000C3_A152SecUserPadre ;
      private bool[] BC000C3_n152SecUserPadre ;
      private short[] BC000C2_A141SecUserId ;
      private string[] BC000C2_A149SecUserName ;
      private string[] BC000C2_A150SecUserPassword ;
      private string[] BC000C2_A151SecUserDescripcion ;
      private bool[] BC000C2_A166SecUserCargaPolizas ;
      private string[] BC000C2_A216SecUserMail ;
      private bool[] BC000C2_n216SecUserMail ;
      private string[] BC000C2_A217SecUserKey ;
      private bool[] BC000C2_n217SecUserKey ;
      private string[] BC000C2_A218SecUserToken ;
      private bool[] BC000C2_n218SecUserToken ;
      private DateTime[] BC000C2_A219SecUserTokenFecha ;
      private bool[] BC000C2_n219SecUserTokenFecha ;
      private short[] BC000C2_A152SecUserPadre ;
      private bool[] BC000C2_n152SecUserPadre ;
      private short[] BC000C7_A141SecUserId ;
      private short[] BC000C10_A152SecUserPadre ;
      private bool[] BC000C10_n152SecUserPadre ;
      private long[] BC000C11_A31PCCorredorId ;
      private short[] BC000C11_A141SecUserId ;
      private short[] BC000C12_A141SecUserId ;
      private short[] BC000C12_A139SecRoleId ;
      private short[] BC000C13_A141SecUserId ;
      private string[] BC000C13_A149SecUserName ;
      private string[] BC000C13_A150SecUserPassword ;
      private string[] BC000C13_A151SecUserDescripcion ;
      private bool[] BC000C13_A166SecUserCargaPolizas ;
      private string[] BC000C13_A216SecUserMail ;
      private bool[] BC000C13_n216SecUserMail ;
      private string[] BC000C13_A217SecUserKey ;
      private bool[] BC000C13_n217SecUserKey ;
      private string[] BC000C13_A218SecUserToken ;
      private bool[] BC000C13_n218SecUserToken ;
      private DateTime[] BC000C13_A219SecUserTokenFecha ;
      private bool[] BC000C13_n219SecUserTokenFecha ;
      private short[] BC000C13_A152SecUserPadre ;
      private bool[] BC000C13_n152SecUserPadre ;
      /// <summary>
      /// LclMsgLst collects this component's messages during a call. BackMsgLst holds the caller's
      /// list so it can be put back on context.GX_msglist before each public method returns.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      private IDataStoreProvider pr_sc3 ;
      private IDataStoreProvider pr_sof ;
      private SdtWWPContext AV15WWPContext ;
      private SdtWWPTransactionContext AV11TrnContext ;
      private SdtWWPTransactionContext_Attribute AV17TrnContextAtt ;
   }

}
