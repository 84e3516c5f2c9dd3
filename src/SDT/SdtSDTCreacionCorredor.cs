/*
 * Carries one record made of a long CrearCorredorId, a CreacionCorredorFecha date, a
 * CreacionCorredorCorreo string, a CreacionCorredorManual flag, a long ticket id and two nested
 * lists, Sistema and Documento. The lists serialize as XML arrays of SistemaItem and DocumentoItem
 * elements. Every setter, scalar or list, stores the value and passes the element name to
 * SetDirty. Neither constructor builds the two lists. Each list is created empty, with the
 * instance's context, on the first read of its property, so callers can add items straight through
 * the getter.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   [XmlRoot(ElementName = "SDTCreacionCorredor" )]
   [XmlType(TypeName =  "SDTCreacionCorredor" , Namespace = "PortalCorredores" )]
   [Serializable]
   public class SdtSDTCreacionCorredor : GxUserType
   {
      /// <summary>
      /// The date starts at DateTime.MinValue and the string starts empty. The long and bool fields
      /// keep their zero and false defaults, and both lists stay null until they are first read.
      /// </summary>
      public SdtSDTCreacionCorredor( )
      {
         /* Constructor for serialization */
         gxTv_SdtSDTCreacionCorredor_Creacioncorredorfecha = (DateTime)(DateTime.MinValue);
         gxTv_SdtSDTCreacionCorredor_Creacioncorredorcorreo = "";
      }

      /// <summary>
      /// The context is stored before initialize, and the getters later pass it to any list they
      /// create lazily.
      /// </summary>
      public SdtSDTCreacionCorredor( IGxContext context )
      {
         this.context = context;
         initialize( ) ;
      }

      [SoapElement( ElementName = "CrearCorredorId" )]
      [XmlElement( ElementName = "CrearCorredorId"   )]
      public long gxTpr_Crearcorredorid
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_Crearcorredorid ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_Crearcorredorid = value;
            SetDirty("CrearCorredorId");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorFecha" )]
      [XmlElement( ElementName = "CreacionCorredorFecha"   )]
      public DateTime gxTpr_Creacioncorredorfecha
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_Creacioncorredorfecha ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_Creacioncorredorfecha = value;
            SetDirty("CreacionCorredorFecha");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorCorreo" )]
      [XmlElement( ElementName = "CreacionCorredorCorreo"   )]
      public string gxTpr_Creacioncorredorcorreo
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_Creacioncorredorcorreo ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_Creacioncorredorcorreo = value;
            SetDirty("CreacionCorredorCorreo");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorManual" )]
      [XmlElement( ElementName = "CreacionCorredorManual"   )]
      public bool gxTpr_Creacioncorredormanual
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_Creacioncorredormanual ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_Creacioncorredormanual = value;
            SetDirty("CreacionCorredorManual");
         }
      }

      [SoapElement( ElementName = "CreacionCorredorTicketId" )]
      [XmlElement( ElementName = "CreacionCorredorTicketId"   )]
      public long gxTpr_Creacioncorredorticketid
      {
         get {
            return gxTv_SdtSDTCreacionCorredor_Creacioncorredorticketid ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_Creacioncorredorticketid = value;
            SetDirty("CreacionCorredorTicketId");
         }
      }

      [SoapElement( ElementName = "Sistema" )]
      [XmlArray( ElementName = "Sistema"  )]
      [XmlArrayItemAttribute( ElementName= "SistemaItem" , IsNullable=false )]
      public GXBaseCollection<SdtSDTCreacionCorredor_SistemaItem> gxTpr_Sistema
      {
         get {
            // The getter never returns null. If null is assigned through the setter, the next read
            // replaces it with a fresh empty list. A read that creates the list does not call
            // SetDirty.
            if ( gxTv_SdtSDTCreacionCorredor_Sistema == null )
            {
               gxTv_SdtSDTCreacionCorredor_Sistema = new GXBaseCollection<SdtSDTCreacionCorredor_SistemaItem>( context, "SistemaItem", "PortalCorredores");
            }
            return gxTv_SdtSDTCreacionCorredor_Sistema ;
         }
         set {
            // Stores the caller's list by reference, so later changes made through either
            // reference are seen by both.
            gxTv_SdtSDTCreacionCorredor_Sistema = value;
            SetDirty("Sistema");
         }
      }

      [SoapElement( ElementName = "Documento" )]
      [XmlArray( ElementName = "Documento"  )]
      [XmlArrayItemAttribute( ElementName= "DocumentoItem" , IsNullable=false )]
      public GXBaseCollection<SdtSDTCreacionCorredor_DocumentoItem> gxTpr_Documento
      {
         get {
            // Lazy creation works the same way as for Sistema, with DocumentoItem as the element
            // name of each array entry.
            if ( gxTv_SdtSDTCreacionCorredor_Documento == null )
            {
               gxTv_SdtSDTCreacionCorredor_Documento = new GXBaseCollection<SdtSDTCreacionCorredor_DocumentoItem>( context, "DocumentoItem", "PortalCorredores");
            }
            return gxTv_SdtSDTCreacionCorredor_Documento ;
         }
         set {
            gxTv_SdtSDTCreacionCorredor_Documento = value;
            SetDirty("Documento");
         }
      }

      /// <summary>
      /// Resets only the date and the string. The ids, the manual flag and both lists keep their
      /// current values, so calling this on a used instance does not clear it fully.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDTCreacionCorredor_Creacioncorredorfecha = (DateTime)(DateTime.MinValue);
         gxTv_SdtSDTCreacionCorredor_Creacioncorredorcorreo = "";
         return  ;
      }

      protected long gxTv_SdtSDTCreacionCorredor_Crearcorredorid ;
      protected DateTime gxTv_SdtSDTCreacionCorredor_Creacioncorredorfecha ;
      protected string gxTv_SdtSDTCreacionCorredor_Creacioncorredorcorreo ;
      protected bool gxTv_SdtSDTCreacionCorredor_Creacioncorredormanual ;
      protected long gxTv_SdtSDTCreacionCorredor_Creacioncorredorticketid ;
      protected GXBaseCollection<SdtSDTCreacionCorredor_SistemaItem> gxTv_SdtSDTCreacionCorredor_Sistema ;
      protected GXBaseCollection<SdtSDTCreacionCorredor_DocumentoItem> gxTv_SdtSDTCreacionCorredor_Documento ;
   }

}
