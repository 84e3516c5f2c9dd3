/*
 * Maps the document type codes CV, RC and CAC to descriptions through a static Hashtable filled
 * once by the static constructor; getValues lists the same three codes separately, so a new code
 * has to be added in both places.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class gxdomaindomtipodocumento
   {
      private static Hashtable domain = new Hashtable();
      static gxdomaindomtipodocumento ()
      {
         domain["CV"] = "Certificado Vigencia";
         domain["RC"] = "Poliza RC";
         domain["CAC"] = "Carta Apertura Corredor";
      }

      public static string getDescription( IGxContext context ,
                                           string key )
      {
         string rtkey ;
         string value ;
         // Keys are trimmed but compared case-sensitively: ' RC ' gives 'Poliza RC', while 'rc' or
         // null gives an empty string.
         rtkey = ((key==null) ? "" : StringUtil.Trim( (string)(key)));
         value = (string)(domain[rtkey]==null?"":domain[rtkey]);
         return value ;
      }

      public static GxSimpleCollection<string> getValues( )
      {
         GxSimpleCollection<string> value = new GxSimpleCollection<string>();
         value.Add("CV", 0);
         value.Add("RC", 0);
         value.Add("CAC", 0);
         return value;
      }

   }

}
