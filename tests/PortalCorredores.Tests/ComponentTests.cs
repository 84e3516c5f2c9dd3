/*
 * Runs the component's lifecycle by hand on one GxContext, passing the prefix W0010 to
 * componentprepare, and checks that the drawn ids carry that prefix. It then rebuilds from the
 * drawn HTML the post a page would send and gives it to a new instance on the same context, whose
 * JSON answer must hold the SOF message and W0010vSOF set to true.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace PortalCorredores.Tests
{
	// preregistrocorredor embedded in a parent page under a prefix: drawn, then answering its own events.
	public class ComponentTests
	{
		[Fact]
		public void EmbeddedUnderAPrefixDrawsAndProcessesItsEvents( )
		{
			var context = new GxContext();
			var component = new preregistrocorredor(context);
			component.ComponentInit();
			component.componentprepare(new object[] { "W0010", "", 1L });
			component.componentbind(new object[] { "" });
			component.componentstart();
			component.componentdraw();
			string html = context.GetOutput();
			Assert.Contains("id=\"W0010CORREDORCODIDENTIFICADOR\" name=\"W0010CORREDORCODIDENTIFICADOR\" value=\"76123456-7\"", html);
			Assert.Contains("id=\"W0010W0097gxwebcomponent-body\"", html);

			var form = new NameValueCollection { { "_EventName", "'DOVALIDARSOF'" }, { "_EventPrefix", "W0010" } };
			// Each field and its gxhash_ companion are read back from the drawn HTML and
			// entity-decoded, just as the page would post them.
			foreach ( string name in new[] { "W0010CORREDORCODIDENTIFICADOR", "W0010gxhash_CORREDORCODIDENTIFICADOR" } )
				form[name] = System.Net.WebUtility.HtmlDecode(Regex.Match(html, "name=\"" + name + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
			var answer = (Dictionary<string, object>)GxJson.Deserialize(new preregistrocorredor(context).AnswerEvent(form));
			Assert.Equal(new[] { "Corredor vigente en SOF" }, Browser.Messages(answer));
			Assert.Equal("true", ((Dictionary<string, object>)answer["values"])["W0010vSOF"]);
		}
	}
}
