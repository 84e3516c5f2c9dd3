// Stand-in for the GeneXus runtime (GxClasses): web service locations (GxLocation, SoapParm.getlocation), written
// from this project's callers (prcguardararchivos3, SdtWS_Amazon). The address of location <name> is the setting
// <name> (e.g. WS_Amazon = http://127.0.0.1:18483/WS_Amazon.asmx). A context keeps one GxLocation per name, so what
// a procedure sets on it is what the proxy later reads.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GeneXus.Application;
using GeneXus.Configuration;

namespace GeneXus.Utils
{
	public class GxLocation
	{
		public GxLocation( )
		{
			Name = "";
			Url = "";
		}

		public string Name { get; set; }
		public string Url { get; set; }             // the service's address ("" = not configured)
		public int Timeout { get; set; }            // seconds; 0 = 100 seconds
		public int CancelOnError { get; set; }
	}

	public static class SoapParm
	{
		static readonly ConditionalWeakTable<IGxContext, Dictionary<string, GxLocation>> locations =
			new ConditionalWeakTable<IGxContext, Dictionary<string, GxLocation>>();

		public static GxLocation getlocation( IGxContext context, string name )
		{
			if ( context == null )
				return new GxLocation { Name = name, Url = Config.GetValue(name, "") };
			Dictionary<string, GxLocation> byName = locations.GetOrCreateValue(context);
			lock ( byName )
			{
				GxLocation location;
				if ( !byName.TryGetValue(name, out location) )
				{
					location = new GxLocation { Name = name, Url = Config.GetValue(name, "") };
					byName[name] = location;
				}
				return location;
			}
		}
	}
}
