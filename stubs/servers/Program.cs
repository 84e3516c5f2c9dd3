// Stand-ins for the external servers of PortalCorredores (OTRS help desk REST, SMTP, WS_Amazon SOAP):
// starts the three on 127.0.0.1, prints one "ready" line, and serves until killed.
// Usage: mono StandIns.exe <varFolder> [--settings FILE] [--otrs-port N] [--smtp-port N] [--soap-port N]
//                                      [--smtp-user USER] [--smtp-password PASSWORD]
// A settings file holds key=value lines with the same keys without "--" (otrs-port=18482, smtp-user=..., ...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace StandIns
{
   public static class Program
   {
      public static int Main(string[] args)
      {
         var opts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { "otrs-port", "18482" }, { "smtp-port", "18425" }, { "soap-port", "18483" },
            { "smtp-user", "portal@brokerportal.example" }, { "smtp-password", "portal-secret" } };
         var cmdline = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
         string varFolder = null;
         for (int i = 0; i < args.Length; i++)
         {
            if (args[i].StartsWith("--") && i + 1 < args.Length) { cmdline[args[i].Substring(2)] = args[++i]; }
            else if (varFolder == null && !args[i].StartsWith("--")) { varFolder = args[i]; }
            else { Console.Error.WriteLine("usage: StandIns.exe <varFolder> [--settings FILE] [--otrs-port N] [--smtp-port N] [--soap-port N] [--smtp-user U] [--smtp-password P]"); return 2; }
         }
         string settings;
         if (cmdline.TryGetValue("settings", out settings))
         {
            foreach (string line in File.ReadAllLines(settings))
            {
               int eq = line.IndexOf('=');
               if (eq > 0 && !line.TrimStart().StartsWith("#")) opts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
         }
         foreach (var kv in cmdline) opts[kv.Key] = kv.Value;
         varFolder = Path.GetFullPath(varFolder ?? "var");
         Directory.CreateDirectory(varFolder);

         string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tickets.json");
         var otrs = new OtrsServer(int.Parse(opts["otrs-port"]), Path.Combine(varFolder, "otrs"), seed);
         var smtp = new SmtpServer(int.Parse(opts["smtp-port"]), Path.Combine(varFolder, "mail"), opts["smtp-user"], opts["smtp-password"]);
         var soap = new WsAmazonServer(int.Parse(opts["soap-port"]), Path.Combine(varFolder, "s3"));
         otrs.Start();
         smtp.Start();
         soap.Start();
         Console.WriteLine("StandIns ready: OTRS http://127.0.0.1:{0}/otrs/ SMTP 127.0.0.1:{1} WS_Amazon http://127.0.0.1:{2}/WS_Amazon.asmx var={3}",
            opts["otrs-port"], opts["smtp-port"], opts["soap-port"], varFolder);
         Console.Out.Flush();
         Thread.Sleep(Timeout.Infinite);
         return 0;
      }

      // Runs fn for each request of an HttpListener on its own pool thread; errors answer 500.
      public static void Serve(System.Net.HttpListener listener, Action<System.Net.HttpListenerContext> fn)
      {
         var t = new Thread(() => {
            while (true)
            {
               var ctx = listener.GetContext();
               ThreadPool.QueueUserWorkItem(_ => {
                  try { fn(ctx); }
                  catch (Exception e)
                  {
                     Console.Error.WriteLine(e);
                     try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                  }
               });
            }
         });
         t.IsBackground = true;
         t.Start();
      }

      public static void Answer(System.Net.HttpListenerContext ctx, int status, string contentType, string body)
      {
         byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
         ctx.Response.StatusCode = status;
         ctx.Response.ContentType = contentType;
         ctx.Response.ContentLength64 = bytes.Length;
         ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
         ctx.Response.Close();
      }
   }
}
