/*
 * A SecUser row as a data object bound to a secuser_bc transaction, which the constructor creates,
 * links to this object and puts in insert mode. Load passes a key to that transaction to fetch a
 * row. Each value property marks its field dirty by name when set, and UpdateDirties uses those
 * marks to copy only the set fields from another instance. Nullable columns also have an _N flag
 * that each value assignment resets to 0, and _Z fields are kept beside the values without any
 * dirty marking.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class SdtSecUser : GxSilentTrnSdt
   {
      public SdtSecUser( IGxContext context ) : base(context)
      {
         // The order matters: the transaction is initialized before it is linked to this object,
         // and ClearDirties runs last so that a new object reports no field as set.
         secuser_bc obj ;
         obj = new secuser_bc( context) ;
         obj.initialize();
         obj.SetSDT(this, 1);
         setTransaction( obj) ;
         obj.SetMode("INS");
         ClearDirties( ) ;
      }

      /// <summary>
      /// The key is boxed as a short inside a one-element array; what happens when no row has this
      /// key is left to the transaction.
      /// </summary>
      public void Load( short AV141SecUserId )
      {
         IGxSilentTrn obj ;
         obj = getTransaction() ;
         obj.LoadKey(new Object[] {(short)AV141SecUserId});
      }

      /* Takes from sdt the fields that were set on it. */
      public void UpdateDirties( SdtSecUser sdt )
      {
         // Assignment goes straight to the backing fields, so fields copied here are not marked
         // dirty on this object, and a later UpdateDirties that reads from this object skips them.
         if ( sdt.IsDirty("Secuserid") )
         {
            gxTv_SdtSecUser_Secuserid = sdt.gxTv_SdtSecUser_Secuserid ;
         }
         if ( sdt.IsDirty("Secusername") )
         {
            gxTv_SdtSecUser_Secusername = sdt.gxTv_SdtSecUser_Secusername ;
         }
         if ( sdt.IsDirty("Secuserpassword") )
         {
            gxTv_SdtSecUser_Secuserpassword = sdt.gxTv_SdtSecUser_Secuserpassword ;
         }
         if ( sdt.IsDirty("Secuserdescripcion") )
         {
            gxTv_SdtSecUser_Secuserdescripcion = sdt.gxTv_SdtSecUser_Secuserdescripcion ;
         }
         if ( sdt.IsDirty("Secusercargapolizas") )
         {
            gxTv_SdtSecUser_Secusercargapolizas = sdt.gxTv_SdtSecUser_Secusercargapolizas ;
         }
         if ( sdt.IsDirty("Secusermail") )
         {
            // For nullable fields the null flag is copied together with the value, which keeps the
            // pair the same as in the source.
            gxTv_SdtSecUser_Secusermail_N = sdt.gxTv_SdtSecUser_Secusermail_N ;
            gxTv_SdtSecUser_Secusermail = sdt.gxTv_SdtSecUser_Secusermail ;
         }
         if ( sdt.IsDirty("Secuserkey") )
         {
            gxTv_SdtSecUser_Secuserkey_N = sdt.gxTv_SdtSecUser_Secuserkey_N ;
            gxTv_SdtSecUser_Secuserkey = sdt.gxTv_SdtSecUser_Secuserkey ;
         }
         if ( sdt.IsDirty("Secusertoken") )
         {
            gxTv_SdtSecUser_Secusertoken_N = sdt.gxTv_SdtSecUser_Secusertoken_N ;
            gxTv_SdtSecUser_Secusertoken = sdt.gxTv_SdtSecUser_Secusertoken ;
         }
         if ( sdt.IsDirty("Secusertokenfecha") )
         {
            gxTv_SdtSecUser_Secusertokenfecha_N = sdt.gxTv_SdtSecUser_Secusertokenfecha_N ;
            gxTv_SdtSecUser_Secusertokenfecha = sdt.gxTv_SdtSecUser_Secusertokenfecha ;
         }
         if ( sdt.IsDirty("Secuserpadre") )
         {
            gxTv_SdtSecUser_Secuserpadre_N = sdt.gxTv_SdtSecUser_Secuserpadre_N ;
            gxTv_SdtSecUser_Secuserpadre = sdt.gxTv_SdtSecUser_Secuserpadre ;
         }
      }

      /// <summary>
      /// Setting the key marks Secuserid dirty like any other field; the dirty names are plain
      /// strings and must match the ones IsDirty checks in UpdateDirties.
      /// </summary>
      public short gxTpr_Secuserid
      {
         get {
            return gxTv_SdtSecUser_Secuserid ;
         }

         set {
            gxTv_SdtSecUser_Secuserid = value;
            SetDirty("Secuserid");
         }

      }

      public string gxTpr_Secusername
      {
         get {
            return gxTv_SdtSecUser_Secusername ;
         }

         set {
            gxTv_SdtSecUser_Secusername = value;
            SetDirty("Secusername");
         }

      }

      public string gxTpr_Secuserpassword
      {
         get {
            return gxTv_SdtSecUser_Secuserpassword ;
         }

         set {
            gxTv_SdtSecUser_Secuserpassword = value;
            SetDirty("Secuserpassword");
         }

      }

      public string gxTpr_Secuserdescripcion
      {
         get {
            return gxTv_SdtSecUser_Secuserdescripcion ;
         }

         set {
            gxTv_SdtSecUser_Secuserdescripcion = value;
            SetDirty("Secuserdescripcion");
         }

      }

      public bool gxTpr_Secusercargapolizas
      {
         get {
            return gxTv_SdtSecUser_Secusercargapolizas ;
         }

         set {
            gxTv_SdtSecUser_Secusercargapolizas = value;
            SetDirty("Secusercargapolizas");
         }

      }

      public string gxTpr_Secusermail
      {
         get {
            return gxTv_SdtSecUser_Secusermail ;
         }

         set {
            // Every assignment resets the null flag to 0 before storing the value, even for an
            // empty string. A flag set through gxTpr_Secusermail_N must therefore come after this
            // setter, or it is overwritten.
            gxTv_SdtSecUser_Secusermail_N = 0;
            gxTv_SdtSecUser_Secusermail = value;
            SetDirty("Secusermail");
         }

      }

      public string gxTpr_Secuserkey
      {
         get {
            return gxTv_SdtSecUser_Secuserkey ;
         }

         set {
            gxTv_SdtSecUser_Secuserkey_N = 0;
            gxTv_SdtSecUser_Secuserkey = value;
            SetDirty("Secuserkey");
         }

      }

      public string gxTpr_Secusertoken
      {
         get {
            return gxTv_SdtSecUser_Secusertoken ;
         }

         set {
            gxTv_SdtSecUser_Secusertoken_N = 0;
            gxTv_SdtSecUser_Secusertoken = value;
            SetDirty("Secusertoken");
         }

      }

      public DateTime gxTpr_Secusertokenfecha
      {
         get {
            return gxTv_SdtSecUser_Secusertokenfecha ;
         }

         set {
            gxTv_SdtSecUser_Secusertokenfecha_N = 0;
            gxTv_SdtSecUser_Secusertokenfecha = value;
            SetDirty("Secusertokenfecha");
         }

      }

      /// <summary>
      /// Holds the SecUserId of another user; cursor 2 of the SecUser helper looks this value up as
      /// a SecUserId.
      /// </summary>
      public short gxTpr_Secuserpadre
      {
         get {
            return gxTv_SdtSecUser_Secuserpadre ;
         }

         set {
            gxTv_SdtSecUser_Secuserpadre_N = 0;
            gxTv_SdtSecUser_Secuserpadre = value;
            SetDirty("Secuserpadre");
         }

      }

      /// <summary>
      /// Mode is stored without a dirty mark, so UpdateDirties never copies it.
      /// </summary>
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtSecUser_Mode ;
         }

         set {
            gxTv_SdtSecUser_Mode = value;
         }

      }

      /// <summary>
      /// The _Z values are plain storage: setting them marks nothing dirty, and UpdateDirties never
      /// copies them.
      /// </summary>
      public short gxTpr_Secuserid_Z
      {
         get {
            return gxTv_SdtSecUser_Secuserid_Z ;
         }

         set {
            gxTv_SdtSecUser_Secuserid_Z = value;
         }

      }

      public string gxTpr_Secusername_Z
      {
         get {
            return gxTv_SdtSecUser_Secusername_Z ;
         }

         set {
            gxTv_SdtSecUser_Secusername_Z = value;
         }

      }

      public string gxTpr_Secuserpassword_Z
      {
         get {
            return gxTv_SdtSecUser_Secuserpassword_Z ;
         }

         set {
            gxTv_SdtSecUser_Secuserpassword_Z = value;
         }

      }

      public string gxTpr_Secuserdescripcion_Z
      {
         get {
            return gxTv_SdtSecUser_Secuserdescripcion_Z ;
         }

         set {
            gxTv_SdtSecUser_Secuserdescripcion_Z = value;
         }

      }

      public bool gxTpr_Secusercargapolizas_Z
      {
         get {
            return gxTv_SdtSecUser_Secusercargapolizas_Z ;
         }

         set {
            gxTv_SdtSecUser_Secusercargapolizas_Z = value;
         }

      }

      public string gxTpr_Secusermail_Z
      {
         get {
            return gxTv_SdtSecUser_Secusermail_Z ;
         }

         set {
            gxTv_SdtSecUser_Secusermail_Z = value;
         }

      }

      public string gxTpr_Secuserkey_Z
      {
         get {
            return gxTv_SdtSecUser_Secuserkey_Z ;
         }

         set {
            gxTv_SdtSecUser_Secuserkey_Z = value;
         }

      }

      public string gxTpr_Secusertoken_Z
      {
         get {
            return gxTv_SdtSecUser_Secusertoken_Z ;
         }

         set {
            gxTv_SdtSecUser_Secusertoken_Z = value;
         }

      }

      public DateTime gxTpr_Secusertokenfecha_Z
      {
         get {
            return gxTv_SdtSecUser_Secusertokenfecha_Z ;
         }

         set {
            gxTv_SdtSecUser_Secusertokenfecha_Z = value;
         }

      }

      public short gxTpr_Secuserpadre_Z
      {
         get {
            return gxTv_SdtSecUser_Secuserpadre_Z ;
         }

         set {
            gxTv_SdtSecUser_Secuserpadre_Z = value;
         }

      }

      /// <summary>
      /// Setting the flag directly marks nothing dirty, so UpdateDirties copies it only when
      /// Secusermail itself is dirty.
      /// </summary>
      public short gxTpr_Secusermail_N
      {
         get {
            return gxTv_SdtSecUser_Secusermail_N ;
         }

         set {
            gxTv_SdtSecUser_Secusermail_N = value;
         }

      }

      public short gxTpr_Secuserkey_N
      {
         get {
            return gxTv_SdtSecUser_Secuserkey_N ;
         }

         set {
            gxTv_SdtSecUser_Secuserkey_N = value;
         }

      }

      public short gxTpr_Secusertoken_N
      {
         get {
            return gxTv_SdtSecUser_Secusertoken_N ;
         }

         set {
            gxTv_SdtSecUser_Secusertoken_N = value;
         }

      }

      public short gxTpr_Secusertokenfecha_N
      {
         get {
            return gxTv_SdtSecUser_Secusertokenfecha_N ;
         }

         set {
            gxTv_SdtSecUser_Secusertokenfecha_N = value;
         }

      }

      public short gxTpr_Secuserpadre_N
      {
         get {
            return gxTv_SdtSecUser_Secuserpadre_N ;
         }

         set {
            gxTv_SdtSecUser_Secuserpadre_N = value;
         }

      }

      /// <summary>
      /// Backing fields that UpdateDirties reads and writes directly, bypassing the dirty marks the
      /// properties add.
      /// </summary>
      private short gxTv_SdtSecUser_Secuserid ;
      private string gxTv_SdtSecUser_Secusername ;
      private string gxTv_SdtSecUser_Secuserpassword ;
      private string gxTv_SdtSecUser_Secuserdescripcion ;
      private bool gxTv_SdtSecUser_Secusercargapolizas ;
      private string gxTv_SdtSecUser_Secusermail ;
      private string gxTv_SdtSecUser_Secuserkey ;
      private string gxTv_SdtSecUser_Secusertoken ;
      private DateTime gxTv_SdtSecUser_Secusertokenfecha ;
      private short gxTv_SdtSecUser_Secuserpadre ;
      private string gxTv_SdtSecUser_Mode ;
      private short gxTv_SdtSecUser_Secuserid_Z ;
      private string gxTv_SdtSecUser_Secusername_Z ;
      private string gxTv_SdtSecUser_Secuserpassword_Z ;
      private string gxTv_SdtSecUser_Secuserdescripcion_Z ;
      private bool gxTv_SdtSecUser_Secusercargapolizas_Z ;
      private string gxTv_SdtSecUser_Secusermail_Z ;
      private string gxTv_SdtSecUser_Secuserkey_Z ;
      private string gxTv_SdtSecUser_Secusertoken_Z ;
      private DateTime gxTv_SdtSecUser_Secusertokenfecha_Z ;
      private short gxTv_SdtSecUser_Secuserpadre_Z ;
      /// <summary>
      /// Null flags exist only for the five nullable columns (mail, key, token, token date and
      /// parent), the same columns whose null state the helper reads and binds.
      /// </summary>
      private short gxTv_SdtSecUser_Secusermail_N ;
      private short gxTv_SdtSecUser_Secuserkey_N ;
      private short gxTv_SdtSecUser_Secusertoken_N ;
      private short gxTv_SdtSecUser_Secusertokenfecha_N ;
      private short gxTv_SdtSecUser_Secuserpadre_N ;
   }

}
