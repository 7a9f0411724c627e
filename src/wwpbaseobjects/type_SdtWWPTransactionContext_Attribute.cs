/*
 * One name/value entry of a transaction context, both kept as strings and serialized as the
 * AttributeName and AttributeValue elements.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class SdtWWPTransactionContext_Attribute : GxUserType
   {
      public SdtWWPTransactionContext_Attribute( )
      {
         // Both constructors set the two strings to empty, so a new entry never reads as null.
         gxTv_SdtWWPTransactionContext_Attribute_Attributename = "";
         gxTv_SdtWWPTransactionContext_Attribute_Attributevalue = "";
      }

      public SdtWWPTransactionContext_Attribute( IGxContext context ) : base(context)
      {
         gxTv_SdtWWPTransactionContext_Attribute_Attributename = "";
         gxTv_SdtWWPTransactionContext_Attribute_Attributevalue = "";
      }

      [XmlElement(ElementName = "AttributeName")]
      public string gxTpr_Attributename
      {
         get {
            return gxTv_SdtWWPTransactionContext_Attribute_Attributename ;
         }

         set {
            gxTv_SdtWWPTransactionContext_Attribute_Attributename = value;
            SetDirty("Attributename");
         }

      }

      /// <summary>
      /// Each setter records its own dirty mark, so a change to the value is tracked apart from a
      /// change to the name.
      /// </summary>
      [XmlElement(ElementName = "AttributeValue")]
      public string gxTpr_Attributevalue
      {
         get {
            return gxTv_SdtWWPTransactionContext_Attribute_Attributevalue ;
         }

         set {
            gxTv_SdtWWPTransactionContext_Attribute_Attributevalue = value;
            SetDirty("Attributevalue");
         }

      }

      private string gxTv_SdtWWPTransactionContext_Attribute_Attributename ;
      private string gxTv_SdtWWPTransactionContext_Attribute_Attributevalue ;
   }

}
