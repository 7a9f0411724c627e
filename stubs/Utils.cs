// Stands in for the GeneXus .NET runtime (no registry serves it): string and number helpers, the
// business-component interface, and the base of the SDTs with dirty marks and XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using GeneXus.Application;
namespace GeneXus.Utils {
   public class StringUtil
   {
      public static string RTrim( string s )
      {
         return (s == null) ? "" : s.TrimEnd(' ') ;
      }

      /* Compares as GeneXus does: trailing blanks do not count. */
      public static int StrCmp( string a ,
                                string b )
      {
         return String.CompareOrdinal(RTrim(a), RTrim(b)) ;
      }

   }

   public class NumberUtil
   {
      /* The number that the text holds, 0 when it holds none. */
      public static decimal Val( string s ,
                                 string decimalPoint )
      {
         decimal value ;
         decimal.TryParse((s ?? "").Trim().Replace(decimalPoint, "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
         return value ;
      }

   }

   public class GxRegex
   {
      public static bool IsMatch( string s ,
                                  string pattern )
      {
         return Regex.IsMatch(s ?? "", pattern) ;
      }

   }

   public class GxContentInfo
   {
   }

   public class LocalUtil
   {
      public DateTime YMDHMSToT( int year ,
                                 int month ,
                                 int day ,
                                 int hour ,
                                 int minute ,
                                 int second )
      {
         return new DateTime(year, month, day, hour, minute, second) ;
      }

   }

   /* A collection read from 1, as GeneXus collections are. */
   public class GXBaseCollection<T> : List<T>
   {
      public T Item( int idx )
      {
         return this[idx-1] ;
      }

   }

   public interface IGxSilentTrn
   {
      IGxContext context { get; set; }
      void LoadKey( Object[] obj );
      void Save( );
      bool Insert( );
      bool Update( );
      bool InsertOrUpdate( );
      void Check( );
      void GetInsDefault( );
      int Errors( );
      msglist GetMessages( );
      string GetMode( );
      void SetMode( string lMode );
   }

   public class GxUserType
   {
      protected IGxContext context ;
      private HashSet<string> dirties = new HashSet<string>();

      public GxUserType( )
      {
      }

      public GxUserType( IGxContext context )
      {
         this.context = context;
      }

      public void SetDirty( string fieldName )
      {
         dirties.Add(fieldName);
      }

      public bool IsDirty( string fieldName )
      {
         return dirties.Contains(fieldName) ;
      }

      protected void ClearDirties( )
      {
         dirties.Clear();
      }

      public string ToXml( string sName ,
                           string sNameSpace )
      {
         StringWriter writer = new StringWriter();
         Serializer(sName, sNameSpace).Serialize(writer, this);
         return writer.ToString() ;
      }

      /* Takes the values of the XML's properties; an empty text leaves the object as it is. */
      public void FromXml( string sXml ,
                           msglist messages ,
                           string sName ,
                           string sNameSpace )
      {
         if ( String.IsNullOrEmpty(sXml) )
         {
            return  ;
         }
         Object read = Serializer(sName, sNameSpace).Deserialize(new StringReader(sXml));
         foreach ( PropertyInfo p in GetType().GetProperties() )
         {
            if ( p.CanWrite )
            {
               p.SetValue(this, p.GetValue(read));
            }
         }
      }

      private XmlSerializer Serializer( string sName ,
                                        string sNameSpace )
      {
         XmlRootAttribute root = new XmlRootAttribute(sName);
         root.Namespace = sNameSpace;
         return new XmlSerializer(GetType(), root) ;
      }

   }

   public class GxSilentTrnSdt : GxUserType
   {
      private IGxSilentTrn trn ;

      public GxSilentTrnSdt( IGxContext context ) : base(context)
      {
      }

      public IGxSilentTrn getTransaction( )
      {
         return trn ;
      }

      protected void setTransaction( IGxSilentTrn trn )
      {
         this.trn = trn;
      }

      public void Save( )
      {
         trn.Save();
      }

      public bool Insert( )
      {
         return trn.Insert() ;
      }

      public bool Update( )
      {
         return trn.Update() ;
      }

      public bool InsertOrUpdate( )
      {
         return trn.InsertOrUpdate() ;
      }

      public void Check( )
      {
         trn.Check();
      }

      public void Delete( )
      {
         trn.SetMode("DLT");
         trn.Save();
      }

      public bool Success( )
      {
         return (trn.Errors() == 0) ;
      }

      public msglist GetMessages( )
      {
         return trn.GetMessages() ;
      }

   }

}
