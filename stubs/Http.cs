// Stands in for the GeneXus .NET runtime (no registry serves it): the web host's handler base, its session,
// and the base of the procedures. There is no web host here: nothing is rendered or sent to a browser.
using System;
using System.Collections.Generic;
using System.Net;
using GeneXus.Application;
namespace GeneXus.Http {
   public abstract class GXHttpHandler
   {
      protected IGxContext context ;
      protected bool IsMain ;

      public msglist GX_msglist
      {
         get {
            return context.GX_msglist ;
         }

      }

      public abstract void webExecute( );

      protected abstract void createObjects( );

      public abstract void initialize( );

      public abstract void cleanup( );

      protected void flushBuffer( )
      {
         /* No response stream here: nothing to flush. */
      }

      protected void CallWebObject( string url )
      {
         context.wjLoc = url;
      }

      protected string formatLink( string link )
      {
         return link ;
      }

      protected string UrlEncode( string s )
      {
         return WebUtility.UrlEncode(s) ;
      }

      protected Object getParm( Object[] parms ,
                                int idx )
      {
         return parms[idx] ;
      }

   }

   public interface IGxSession
   {
      string Get( string key );
      void Set( string key ,
                string value );
   }

   /* The session of one context, kept in memory. */
   public class GxSession : IGxSession
   {
      private Dictionary<string, string> values = new Dictionary<string, string>();

      public string Get( string key )
      {
         string value ;
         return values.TryGetValue(key, out value) ? value : "" ;
      }

      public void Set( string key ,
                       string value )
      {
         values[key] = value;
      }

   }

}

namespace GeneXus.Procedure {
   public class GXProcedure
   {
      protected IGxContext context ;
   }

}
