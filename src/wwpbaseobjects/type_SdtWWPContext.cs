/*
 * Carries the logged-in user's id, serialized as the UserId element; loadwwpcontext fills it from
 * the session XML, and secisauthbyfunctionalitykey passes it as a query parameter.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class SdtWWPContext : GxUserType
   {
      public SdtWWPContext( )
      {
      }

      public SdtWWPContext( IGxContext context ) : base(context)
      {
      }

      [XmlElement(ElementName = "UserId")]
      public short gxTpr_Userid
      {
         get {
            return gxTv_SdtWWPContext_Userid ;
         }

         set {
            gxTv_SdtWWPContext_Userid = value;
            SetDirty("Userid");
         }

      }

      private short gxTv_SdtWWPContext_Userid ;
   }

}
