using System.Net;
using System.Net.Mail;

/// <summary>
/// Builds a mail and sends it through the mail host, a setting that points at this machine.
/// </summary>
public static class Email {
	public static string MailHost="localhost";
	public static int MailPort=25;
	private static MailMessage message;

	public static void CreateMessage(string from,string[] to,string subject,string body){
		message=new MailMessage();
		message.From=new MailAddress(from);
		foreach(string address in to){
			message.To.Add(address);
		}
		message.Subject=subject;
		message.Body=body;
	}

	public static void Send(string user,string password){
		SmtpClient client=new SmtpClient(MailHost,MailPort);
		client.Credentials=new NetworkCredential(user,password);
		client.Send(message);
	}
}
