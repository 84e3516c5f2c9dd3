/*
 * Exposes the logtxt procedure as a JSON POST operation: each request passes ProcessHeaders first.
 * A logtxt worker then runs on the service's context with the posted program name and text, and
 * its cleanup follows.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs
{
	[System.ServiceModel.ServiceContractAttribute(Namespace = "GeneXus.Programs.logtxt_services")]
	[System.ServiceModel.ServiceBehaviorAttribute(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode=System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class logtxt_services : GxRestService
	{
		[System.ServiceModel.OperationContractAttribute]
		[System.ServiceModel.Web.WebInvokeAttribute(Method = "POST"
		, BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped
		, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json
		, UriTemplate = "/")]
		public void execute( string Programname ,
							string Input )
		{
			try
			{
				// When the header check fails, the method returns without running the worker, and
				// the finally block still calls Cleanup.
				if ( ! ProcessHeaders("logtxt") )
				{
					return  ;
				}
				logtxt worker = new logtxt(context);
				// Passes the service's RunAsMain flag on as the worker's IsMain.
				worker.IsMain = RunAsMain;
				worker.execute( Programname, Input );
				worker.cleanup( );
			}
			catch ( Exception e )
			{
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
		}

		public logtxt_services( ) : base()
		{
		}
	}

}
