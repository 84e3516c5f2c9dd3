// Stand-in for the GeneXus runtime (GxClasses): mail (GXMailMessage, GXMailRecipient, GXSMTPSession), written from
// this project's caller prcenvioemailgx. Login() checks the server and the login with a short SMTP dialogue
// (EHLO, STARTTLS when Secure = 1, AUTH LOGIN when Authentication = 1, QUIT); Send() sends through
// System.Net.Mail.SmtpClient. ErrCode: 0 ok, 1 server not reached / dialogue failed, 2 login refused, 3 send failed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace GeneXus.Mail
{
	public class GXMailRecipient
	{
		public GXMailRecipient( )
		{
			Name = "";
			Address = "";
		}

		public string Name { get; set; }
		public string Address { get; set; }
	}

	public class GXMailRecipientCollection : IEnumerable
	{
		List<GXMailRecipient> items = new List<GXMailRecipient>();

		public void Add( GXMailRecipient recipient )
		{
			items.Add(recipient);
		}

		public void Clear( )
		{
			items.Clear();
		}

		public int Count { get { return items.Count; } }

		public IEnumerator GetEnumerator( )
		{
			return items.GetEnumerator();
		}
	}

	public class GXAttachments : IEnumerable
	{
		List<string> items = new List<string>();

		public void Add( string path )
		{
			items.Add(path);
		}

		public void Clear( )
		{
			items.Clear();
		}

		public int Count { get { return items.Count; } }

		public IEnumerator GetEnumerator( )
		{
			return items.GetEnumerator();
		}
	}

	public class GXMailMessage
	{
		public GXMailMessage( )
		{
			To = new GXMailRecipientCollection();
			CC = new GXMailRecipientCollection();
			Attachments = new GXAttachments();
			Subject = "";
			Text = "";
			HTMLText = "";
		}

		public GXMailRecipientCollection To { get; private set; }
		public GXMailRecipientCollection CC { get; private set; }
		public GXAttachments Attachments { get; private set; }
		public string Subject { get; set; }
		public string Text { get; set; }        // the plain text body
		public string HTMLText { get; set; }    // sent as an HTML alternative of the body when not empty
	}

	public class GXSMTPSession
	{
		string basePath;

		public GXSMTPSession( string basePath )
		{
			this.basePath = basePath ?? "";
			Sender = new GXMailRecipient();
			Host = "";
			UserName = "";
			Password = "";
			ErrDescription = "";
			Port = 25;
		}

		public string Host { get; set; }
		public int Port { get; set; }
		public int Timeout { get; set; }            // seconds; 0 = 30 seconds
		public GXMailRecipient Sender { get; set; }
		public short Authentication { get; set; }   // 1 = log in with UserName / Password
		public short Secure { get; set; }           // 1 = TLS (STARTTLS)
		public string UserName { get; set; }
		public string Password { get; set; }
		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; }

		int TimeoutMs { get { return (Timeout > 0 ? Timeout : 30) * 1000; } }

		void SetError( short code, string description )
		{
			ErrCode = code;
			ErrDescription = description;
		}

		public void Login( )
		{
			SetError(0, "");
			try
			{
				using ( var tcp = new TcpClient() )
				{
					IAsyncResult ar = tcp.BeginConnect(Host, Port, null, null);
					if ( !ar.AsyncWaitHandle.WaitOne(TimeoutMs) )
						throw new IOException("Timed out connecting to " + Host + ":" + Port);
					tcp.EndConnect(ar);
					Stream s = tcp.GetStream();
					s.ReadTimeout = s.WriteTimeout = TimeoutMs;
					string reply = Reply(s);
					if ( !reply.StartsWith("220") )
						throw new IOException("Server greeting: " + reply);
					string ehlo = Command(s, "EHLO " + Dns.GetHostName(), "250");
					if ( Secure == 1 )
					{
						if ( ehlo.IndexOf("STARTTLS", StringComparison.OrdinalIgnoreCase) < 0 )
							throw new IOException("The server does not offer STARTTLS");
						Command(s, "STARTTLS", "220");
						var ssl = new SslStream(s);
						ssl.AuthenticateAsClient(Host);
						s = ssl;
						Command(s, "EHLO " + Dns.GetHostName(), "250");
					}
					if ( Authentication == 1 )
					{
						string[] steps = { "AUTH LOGIN", Convert.ToBase64String(Encoding.UTF8.GetBytes(UserName ?? "")), Convert.ToBase64String(Encoding.UTF8.GetBytes(Password ?? "")) };
						string[] expected = { "334", "334", "235" };
						for ( int i = 0; i < steps.Length; i++ )
						{
							Send(s, steps[i]);
							reply = Reply(s);
							if ( !reply.StartsWith(expected[i]) )
							{
								SetError(2, "Login refused by the server: " + reply);
								break;
							}
						}
					}
					Send(s, "QUIT");
				}
			}
			catch ( Exception e ) when ( e is IOException || e is SocketException || e is System.Security.Authentication.AuthenticationException || e is ArgumentException )
			{
				SetError(1, e.Message);
			}
		}

		public void Send( GXMailMessage message )
		{
			SetError(0, "");
			try
			{
				using ( var mail = new MailMessage() )
				{
					mail.From = new MailAddress(Sender.Address, Sender.Name);
					foreach ( GXMailRecipient r in message.To )
						mail.To.Add(new MailAddress(r.Address, r.Name));
					foreach ( GXMailRecipient r in message.CC )
						mail.CC.Add(new MailAddress(r.Address, r.Name));
					mail.Subject = message.Subject;
					mail.SubjectEncoding = Encoding.UTF8;
					mail.Body = message.Text;
					mail.BodyEncoding = Encoding.UTF8;
					if ( !String.IsNullOrEmpty(message.HTMLText) )
						mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(message.HTMLText, Encoding.UTF8, "text/html"));
					foreach ( string path in message.Attachments )
						mail.Attachments.Add(new Attachment(Path.IsPathRooted(path) ? path : Path.Combine(basePath, path)));
					using ( var client = new SmtpClient(Host, Port) )
					{
						client.DeliveryMethod = SmtpDeliveryMethod.Network;
						client.Timeout = TimeoutMs;
						client.EnableSsl = Secure == 1;
						if ( Authentication == 1 )
							client.Credentials = new NetworkCredential(UserName, Password);
						client.Send(mail);
					}
				}
			}
			catch ( Exception e ) when ( e is SmtpException || e is FormatException || e is ArgumentException || e is IOException || e is InvalidOperationException || e is UnauthorizedAccessException )
			{
				string text = e.Message;
				for ( Exception inner = e.InnerException; inner != null; inner = inner.InnerException )
					text += " " + inner.Message;
				SetError(3, text);
			}
		}

		/// <summary>
		/// Empty in this stub, because Login ends its own connection with QUIT and Send opens a new
		/// one through SmtpClient. In GeneXus, Login opens a session that Send uses and Logout
		/// closes.
		/// </summary>
		public void Logout( )
		{
		}

		static void Send( Stream s, string line )
		{
			byte[] b = Encoding.ASCII.GetBytes(line + "\r\n");
			s.Write(b, 0, b.Length);
		}

		static string Command( Stream s, string line, string expected )
		{
			Send(s, line);
			string reply = Reply(s);
			if ( !reply.StartsWith(expected) )
				throw new IOException(line.Split(' ')[0] + ": " + reply);
			return reply;
		}

		// A whole (multi-line) reply; its lines joined with "\n".
		static string Reply( Stream s )
		{
			var all = new StringBuilder();
			while ( true )
			{
				var line = new StringBuilder();
				int b;
				while ( (b = s.ReadByte()) >= 0 && b != '\n' )
					if ( b != '\r' )
						line.Append((char)b);
				if ( b < 0 && line.Length == 0 )
					throw new IOException("The server closed the connection");
				all.Append(all.Length > 0 ? "\n" : "").Append(line);
				if ( b < 0 || line.Length < 4 || line[3] != '-' )
					return all.ToString();
			}
		}
	}
}
