// Stand-in for the company's SMTP server (mail submission with login): EHLO/HELO, AUTH LOGIN/PLAIN against one
// accepted user and password, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT; every accepted message is written,
// as its raw DATA, to <varFolder>/mail/<timestamp>-<n>.eml. A wrong login gets 535; mail before login gets 530.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIns
{
   public class SmtpServer
   {
      readonly int port;
      readonly string folder, user, password;
      static int counter;

      public SmtpServer(int port, string folder, string user, string password)
      {
         this.port = port; this.folder = folder; this.user = user; this.password = password;
         Directory.CreateDirectory(folder);
      }

      public void Start()
      {
         // The listener accepts connections on the loopback address only, so unlike a real
         // submission server it cannot be reached from other machines.
         var listener = new TcpListener(IPAddress.Loopback, port);
         listener.Start();
         var t = new Thread(() => {
            while (true)
            {
               TcpClient client = listener.AcceptTcpClient();
               var worker = new Thread(() => {
                  try { using (client) Session(client.GetStream()); }
                  catch (Exception e) { Console.Error.WriteLine("smtp: " + e.Message); }
               });
               worker.IsBackground = true;
               worker.Start();
            }
         });
         t.IsBackground = true;
         t.Start();
      }

      void Session(NetworkStream s)
      {
         s.ReadTimeout = 120000;
         Send(s, "220 127.0.0.1 ESMTP stand-in ready");
         bool authed = false;
         string from = null;
         int rcpts = 0;
         string line;
         while ((line = ReadLine(s)) != null)
         {
            string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
            string arg = line.Length > 5 ? line.Substring(5).Trim() : "";
            if (cmd == "EHLO") Send(s, "250-127.0.0.1 Hello " + arg + "\r\n250-8BITMIME\r\n250 AUTH LOGIN PLAIN");
            else if (cmd == "HELO") Send(s, "250 127.0.0.1 Hello " + arg);
            else if (cmd == "AUTH")
            {
               string[] parts = arg.Split(new[] { ' ' }, 2);
               string mech = parts[0].ToUpperInvariant(), u = null, p = null;
               if (mech == "LOGIN")
               {
                  string first = parts.Length > 1 ? parts[1] : Ask(s, "334 VXNlcm5hbWU6");
                  u = Decode(first);
                  p = Decode(Ask(s, "334 UGFzc3dvcmQ6"));
               }
               else if (mech == "PLAIN")
               {
                  string[] f = (Decode(parts.Length > 1 ? parts[1] : Ask(s, "334 ")) ?? "").Split('\0');
                  if (f.Length == 3) { u = f[1]; p = f[2]; }
               }
               else { Send(s, "504 5.5.4 Unrecognized authentication type"); continue; }
               authed = u == user && p == password;
               Send(s, authed ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
            }
            else if (cmd == "MAIL")
            {
               if (!authed) Send(s, "530 5.7.0 Authentication required");
               else if (!arg.ToUpperInvariant().StartsWith("FROM:")) Send(s, "501 5.5.4 Syntax: MAIL FROM:<address>");
               else { from = arg.Substring(5).Trim(); rcpts = 0; Send(s, "250 2.1.0 Ok"); }
            }
            else if (cmd == "RCPT")
            {
               if (from == null) Send(s, "503 5.5.1 Need MAIL before RCPT");
               else if (!arg.ToUpperInvariant().StartsWith("TO:")) Send(s, "501 5.5.4 Syntax: RCPT TO:<address>");
               else { rcpts++; Send(s, "250 2.1.5 Ok"); }
            }
            else if (cmd == "DATA")
            {
               if (from == null || rcpts == 0) { Send(s, "503 5.5.1 Need MAIL and RCPT before DATA"); continue; }
               Send(s, "354 End data with <CR><LF>.<CR><LF>");
               var data = new MemoryStream();
               byte[] raw;
               while ((raw = ReadRaw(s)) != null)
               {
                  string l = Encoding.ASCII.GetString(raw);
                  if (l == ".\r\n" || l == ".\n") break;
                  int skip = raw.Length > 0 && raw[0] == (byte)'.' ? 1 : 0;
                  data.Write(raw, skip, raw.Length - skip);
               }
               if (raw == null) return;
               int n = Interlocked.Increment(ref counter);
               string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + n + ".eml");
               // The message is only written to disk and is never passed on to its recipients,
               // whereas a real mail server would deliver or relay it.
               File.WriteAllBytes(file, data.ToArray());
               Console.WriteLine("smtp: message from " + from + " to " + rcpts + " recipient(s) saved as " + file);
               from = null; rcpts = 0;
               Send(s, "250 2.0.0 Ok: queued as " + n);
            }
            else if (cmd == "RSET") { from = null; rcpts = 0; Send(s, "250 2.0.0 Ok"); }
            else if (cmd == "NOOP") Send(s, "250 2.0.0 Ok");
            else if (cmd == "QUIT") { Send(s, "221 2.0.0 Bye"); return; }
            else Send(s, "502 5.5.2 Command not recognized");
         }
      }

      static string Ask(NetworkStream s, string prompt)
      {
         Send(s, prompt);
         return ReadLine(s) ?? "";
      }

      static string Decode(string b64)
      {
         try { return Encoding.UTF8.GetString(Convert.FromBase64String(b64.Trim())); }
         catch (FormatException) { return null; }
      }

      static void Send(NetworkStream s, string reply)
      {
         byte[] b = Encoding.ASCII.GetBytes(reply + "\r\n");
         s.Write(b, 0, b.Length);
      }

      // One line with its line end, as bytes; null at end of stream.
      static byte[] ReadRaw(NetworkStream s)
      {
         var line = new MemoryStream();
         int b;
         while ((b = s.ReadByte()) >= 0)
         {
            line.WriteByte((byte)b);
            if (b == '\n') return line.ToArray();
         }
         return line.Length > 0 ? line.ToArray() : null;
      }

      static string ReadLine(NetworkStream s)
      {
         byte[] raw = ReadRaw(s);
         return raw == null ? null : Encoding.GetEncoding("ISO-8859-1").GetString(raw).TrimEnd('\r', '\n');
      }
   }
}
