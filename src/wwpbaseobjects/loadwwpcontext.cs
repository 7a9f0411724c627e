/*
 * Rebuilds the WWP context from the XML kept in the session under the key "WWPContext" and hands
 * the new object back through the out parameter; nothing is written back to the session.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadwwpcontext : GXProcedure
   {
      public loadwwpcontext( IGxContext context )
      {
         this.context = context;
      }

      public void execute( out SdtWWPContext aP0_WWPContext )
      {
         AV8WWPContext = new SdtWWPContext(context);
         AV9Session = context.GetSession();
         AV8WWPContext.FromXml(AV9Session.Get("WWPContext"), null, "WWPContext", "PortalCorredores");
         aP0_WWPContext = AV8WWPContext;
      }

      private IGxSession AV9Session ;
      private SdtWWPContext AV8WWPContext ;
   }

}
