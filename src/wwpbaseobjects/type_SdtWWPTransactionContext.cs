/*
 * Pairs a transaction name with a list of attribute name/value entries, serialized as XML.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class SdtWWPTransactionContext : GxUserType
   {
      public SdtWWPTransactionContext( )
      {
         // Both constructors start with an empty name and an empty collection, so the getters
         // return no null until a setter assigns one.
         gxTv_SdtWWPTransactionContext_Transactionname = "";
         gxTv_SdtWWPTransactionContext_Attributes = new GXBaseCollection<SdtWWPTransactionContext_Attribute>();
      }

      public SdtWWPTransactionContext( IGxContext context ) : base(context)
      {
         gxTv_SdtWWPTransactionContext_Transactionname = "";
         gxTv_SdtWWPTransactionContext_Attributes = new GXBaseCollection<SdtWWPTransactionContext_Attribute>();
      }

      [XmlElement(ElementName = "TransactionName")]
      public string gxTpr_Transactionname
      {
         get {
            return gxTv_SdtWWPTransactionContext_Transactionname ;
         }

         set {
            gxTv_SdtWWPTransactionContext_Transactionname = value;
            SetDirty("Transactionname");
         }

      }

      /// <summary>
      /// Serialized as one Attributes element that holds an Attribute element for each entry.
      /// </summary>
      [XmlArray(ElementName = "Attributes")]
      [XmlArrayItem(ElementName = "Attribute")]
      public GXBaseCollection<SdtWWPTransactionContext_Attribute> gxTpr_Attributes
      {
         get {
            return gxTv_SdtWWPTransactionContext_Attributes ;
         }

         // The setter replaces the whole collection and marks it dirty; adding entries through the
         // getter changes the list in place without a dirty mark.
         set {
            gxTv_SdtWWPTransactionContext_Attributes = value;
            SetDirty("Attributes");
         }

      }

      private string gxTv_SdtWWPTransactionContext_Transactionname ;
      private GXBaseCollection<SdtWWPTransactionContext_Attribute> gxTv_SdtWWPTransactionContext_Attributes ;
   }

}
