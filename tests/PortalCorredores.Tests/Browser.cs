/*
 * Plays a browser session for the tests: Open downloads a page and fills Fields from its input and
 * select tags, Post sends every field plus _EventName and _EventPrefix as a form to the page last
 * opened, and Event reads the JSON answer and writes its values back into Fields so that the next
 * event posts them. Open has to run first, since Post and Event post to Address, and the one
 * HttpClient keeps its cookies across all calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using GeneXus.Utils;

namespace PortalCorredores.Tests
{
	// Does what gxclient.js does in a browser: keeps the page's fields, posts an event with them and applies its answer.
	class Browser
	{
		public const string Site = "http://127.0.0.1:18480/";
		public readonly HttpClient Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site) };
		public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
		public string Html, Address;

		public Browser Open( string address )
		{
			Address = address;
			Html = Http.GetStringAsync(address).Result;
			Fields.Clear();
			foreach ( Match tag in Regex.Matches(Html, "<input [^>]*>") )
			{
				string name = Attr(tag.Value, "name"), type = Attr(tag.Value, "type");
				// Inputs without a name are skipped, as are buttons, submits and file inputs. A
				// checkbox is stored as "true" or "false" from its checked attribute, whatever its
				// value attribute says.
				if ( name != null && type != "button" && type != "submit" && type != "file" )
					Fields[name] = type == "checkbox" ? (Attr(tag.Value, "checked") != null ? "true" : "false") : Attr(tag.Value, "value") ?? "";
			}
			foreach ( Match select in Regex.Matches(Html, "<select [^>]*>.*?</select>", RegexOptions.Singleline) )
			{
				// The first option whose tag contains selected gives the value; a select with no
				// such option posts an empty string.
				Match selected = Regex.Match(select.Value, "<option [^>]*selected[^>]*>");
				Fields[Attr(select.Value, "name")] = selected.Success ? Attr(selected.Value, "value") : "";
			}
			return this;
		}

		static string Attr( string tag, string name )
		{
			// Returns the decoded value, "" for an attribute written without a value, and null
			// when the attribute is absent. So for <input type="checkbox" checked>, Attr(tag,
			// "checked") gives "" and the checkbox reads as checked.
			Match m = Regex.Match(tag, "\\s" + name + "(=\"([^\"]*)\")?[\\s/>]");
			return m.Success ? WebUtility.HtmlDecode(m.Groups[2].Value) : null;
		}

		public HttpResponseMessage Post( string eventName, string prefix = "", params string[] set )
		{
			// set holds name, value pairs, each stored under prefix + name. For example, prefix
			// "W0010" with "vSOF", "true" sets Fields["W0010vSOF"].
			for ( int i = 0; i < set.Length; i += 2 )
				Fields[prefix + set[i]] = set[i + 1];
			// The form is a copy, which keeps _EventName and _EventPrefix out of Fields.
			var form = new Dictionary<string, string>(Fields) { ["_EventName"] = eventName, ["_EventPrefix"] = prefix };
			return Http.PostAsync(Address, new FormUrlEncodedContent(form)).Result;
		}

		// Posts the event and applies the values it answers; returns the answer.
		public Dictionary<string, object> Event( string eventName, params string[] set )
		{
			HttpResponseMessage response = Post(eventName, "", set);
			string body = response.Content.ReadAsStringAsync().Result;
			if ( !response.IsSuccessStatusCode )
				throw new Exception(eventName + ": " + (int)response.StatusCode + " " + body);
			var answer = (Dictionary<string, object>)GxJson.Deserialize(body);
			foreach ( var value in (Dictionary<string, object>)answer["values"] )
				Fields[value.Key] = Convert.ToString(value.Value);
			return answer;
		}

		public static string[] Messages( Dictionary<string, object> answer )
		{
			return ((object[])answer["messages"]).Select(m => (string)((Dictionary<string, object>)m)["text"]).ToArray();
		}

		public static string Prop( Dictionary<string, object> answer, string id, string prop )
		{
			return ((object[])answer["props"]).Cast<Dictionary<string, object>>().Where(p => (string)p["id"] == id && (string)p["prop"] == prop).Select(p => (string)p["value"]).LastOrDefault();
		}

		// Uploads a file as the FileUpload control does; returns the SdtFileUploadData list (JSON).
		public string Upload( string name, byte[] content )
		{
			var form = new MultipartFormDataContent();
			form.Add(new ByteArrayContent(content), "file", name);
			HttpResponseMessage response = Http.PostAsync("gxupload.aspx", form).Result;
			response.EnsureSuccessStatusCode();
			return response.Content.ReadAsStringAsync().Result;
		}
	}
}
