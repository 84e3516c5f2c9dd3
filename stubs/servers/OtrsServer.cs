// Stand-in for the OTRS help desk's REST web service (GenericInterface "ConectorRestTicket"):
// GET and PATCH /otrs/nph-genericinterface.pl/Webservice/ConectorRestTicket/Ticket/<id>, tickets kept
// in <varFolder>/otrs/tickets.json (seeded from tickets.json beside the program on first start).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace StandIns
{
   public class OtrsServer
   {
      const string Prefix = "/otrs/nph-genericinterface.pl/Webservice/ConectorRestTicket/Ticket/";
      readonly int port;
      readonly string dataFile;
      readonly object fileLock = new object();
      readonly JavaScriptSerializer json = new JavaScriptSerializer();

      public OtrsServer(int port, string folder, string seedFile)
      {
         this.port = port;
         Directory.CreateDirectory(folder);
         dataFile = Path.Combine(folder, "tickets.json");
         if (!File.Exists(dataFile)) File.Copy(seedFile, dataFile);
      }

      public void Start()
      {
         var listener = new HttpListener();
         listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
         listener.Start();
         Program.Serve(listener, Handle);
      }

      void Handle(HttpListenerContext ctx)
      {
         var req = ctx.Request;
         string path = req.Url.AbsolutePath;
         long id;
         if (!path.StartsWith(Prefix) || !long.TryParse(path.Substring(Prefix.Length), out id))
         {
            Program.Answer(ctx, 404, "text/plain", "Not found\n");
            return;
         }
         bool patch = req.HttpMethod == "PATCH";
         if (!patch && req.HttpMethod != "GET")
         {
            Program.Answer(ctx, 405, "text/plain", "Method not allowed\n");
            return;
         }
         string op = patch ? "TicketUpdate" : "TicketGet";
         // Any non-empty UserLogin and Password are accepted, whereas OTRS checks them against its
         // users and also accepts a SessionID in their place.
         if (string.IsNullOrEmpty(req.QueryString["UserLogin"]) || string.IsNullOrEmpty(req.QueryString["Password"]))
         {
            Reply(ctx, Error(op + ".AuthFail", op + ": Authorization failing!"));
            return;
         }
         lock (fileLock)
         {
            var tickets = json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(dataFile));
            Dictionary<string, object> ticket = null;
            foreach (var t in tickets)
               if (Convert.ToInt64(t["TicketID"]) == id) ticket = t;
            if (ticket == null)
            {
               Reply(ctx, Error(op + ".AccessDenied", op + ": User does not have access to the ticket " + id + "!"));
               return;
            }
            if (!patch)
            {
               // Only these five ticket fields are returned, whereas OTRS TicketGet returns many
               // more, such as queue, priority and dates.
               Reply(ctx, new Dictionary<string, object> { { "Ticket", new object[] { new Dictionary<string, object> {
                  { "TicketID", ticket["TicketID"] }, { "TicketNumber", ticket["TicketNumber"] }, { "Title", ticket["Title"] },
                  { "StateID", ticket["StateID"] }, { "OwnerID", ticket["OwnerID"] } } } } });
               return;
            }
            Dictionary<string, object> body;
            try
            {
               string text = new StreamReader(req.InputStream, req.ContentEncoding ?? System.Text.Encoding.UTF8).ReadToEnd();
               body = json.DeserializeObject(text) as Dictionary<string, object>;
            }
            catch (Exception) { body = null; }
            if (body == null)
            {
               Reply(ctx, Error("TicketUpdate.InvalidParameter", "TicketUpdate: the request body is not a JSON object!"));
               return;
            }
            object o;
            var upd = body.TryGetValue("Ticket", out o) ? o as Dictionary<string, object> : null;
            if (upd != null)
            {
               // Only StateID and OwnerID are applied and other ticket fields are ignored, whereas
               // OTRS TicketUpdate also changes fields such as Title, Queue and State.
               if (upd.TryGetValue("StateID", out o)) ticket["StateID"] = Convert.ToInt64(o);
               if (upd.TryGetValue("OwnerID", out o)) ticket["OwnerID"] = Convert.ToInt64(o);
            }
            var answer = new Dictionary<string, object> { { "TicketID", ticket["TicketID"] }, { "TicketNumber", ticket["TicketNumber"] } };
            var article = body.TryGetValue("Article", out o) ? o as Dictionary<string, object> : null;
            if (article != null)
            {
               long maxId = 5000;
               foreach (var t in tickets)
                  if (t.ContainsKey("Articles"))
                     foreach (Dictionary<string, object> a in (ICollection)t["Articles"])
                        maxId = Math.Max(maxId, Convert.ToInt64(a["ArticleID"]));
               article["ArticleID"] = maxId + 1;
               var articles = ticket.ContainsKey("Articles") ? new ArrayList((ICollection)ticket["Articles"]) : new ArrayList();
               articles.Add(article);
               ticket["Articles"] = articles;
               answer["ArticleID"] = maxId + 1;
            }
            File.WriteAllText(dataFile + ".tmp", json.Serialize(tickets));
            File.Copy(dataFile + ".tmp", dataFile, true);
            File.Delete(dataFile + ".tmp");
            Reply(ctx, answer);
         }
      }

      static Dictionary<string, object> Error(string code, string message)
      {
         return new Dictionary<string, object> { { "Error", new Dictionary<string, object> { { "ErrorCode", code }, { "ErrorMessage", message } } } };
      }

      void Reply(HttpListenerContext ctx, object answer)
      {
         Program.Answer(ctx, 200, "application/json; charset=utf-8", json.Serialize(answer));
      }
   }
}
