// Stand-in for the Office 365 (Exchange Web Services) server, which can't be had here. It listens on
// this machine at the URL given, with one account: it refuses any other id or password, answers the
// login check (GET), and stores each uploaded mail (POST ?folder=Inbox/Sub, the MIME form as body)
// as a .eml file in that folder under its mailbox folder.
// usage: mono Office365Server.exe URL ID PASSWORD MAILBOX_FOLDER
using System;
using System.IO;
using System.Net;
using System.Threading;

public static class Office365Server
{
    public static void Main(string[] args)
    {
        Start(args[0], args[1], args[2], args[3]);
        Console.WriteLine("Office 365 stand-in listening at " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(string url, string id, string password, string mailbox)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(url.Substring(0, url.LastIndexOf('/') + 1));
        listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
        listener.Start();
        Thread thread = new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                HttpListenerBasicIdentity user = (HttpListenerBasicIdentity)context.User.Identity;
                if (user.Name != id || user.Password != password)
                    context.Response.StatusCode = 401;
                else if (context.Request.HttpMethod == "POST")
                {
                    string folder = Path.Combine(mailbox, context.Request.QueryString["folder"]);
                    Directory.CreateDirectory(folder);
                    using (FileStream file = File.Create(Path.Combine(folder, Guid.NewGuid().ToString("N") + ".eml")))
                        context.Request.InputStream.CopyTo(file);
                }
                context.Response.Close();
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return listener;
    }
}
