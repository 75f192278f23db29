/*
 * Hosts the site in-process for tests. Start copies the site's source tree, minus App_Data, into a
 * fresh temporary folder, puts the test assembly in its bin folder and creates an ASP.NET
 * application host there, returning a Site proxy that lives in the host's application domain. Send
 * wraps a page, an optional form and a cookie in a Request, runs it through HttpRuntime, and
 * returns the response text and the cookie the site set. SignIn and AddToRole also run inside the
 * host, so they use the site's own authentication and role settings.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;

namespace Tests
{
    // The site in an ASP.NET host of its own: a copy of src/, less App_Data, in a temporary folder, this assembly in its bin/.
    public class Site : MarshalByRefObject
    {
        public static Site Start()
        {
            // The path is relative to the test run's base directory, so the tests depend on that
            // folder layout.
            var src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src");
            var dir = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
            foreach (var file in Directory.GetFiles(src, "*", SearchOption.AllDirectories)) {
                if (file.Contains("App_Data")) continue; // what a run of the site left there
                // Cutting off the src prefix keeps each file's path below src, so it lands at the
                // same relative place under dir.
                var copy = dir + file.Substring(src.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            var tests = typeof(Site).Assembly.Location;
            // CreateApplicationHost loads the Site type in the new domain from the site's bin
            // folder, so the assembly must be copied there first.
            File.Copy(tests, Path.Combine(dir, "bin", Path.GetFileName(tests)));
            return (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", dir);
        }

        // Sends a GET, or a POST of the form when there is one; a cookie that the site sets replaces the one sent.
        public string Send(string page, string form, ref string cookie)
        {
            var output = new StringWriter();
            var request = new Request(page, form, cookie, output);
            HttpRuntime.ProcessRequest(request);
            // Through ref, a caller can pass the returned cookie into its next Send and keep one
            // visitor's state across requests.
            cookie = request.Cookie;
            return output.ToString();
        }

        public string SignIn(string user)
        {
            // The ticket is not persistent and lasts 30 minutes; the result is a ready Cookie
            // header value carrying the encrypted ticket.
            return FormsAuthentication.FormsCookieName + "=" + FormsAuthentication.Encrypt(new FormsAuthenticationTicket(user, false, 30));
        }

        public void AddToRole(string user, string role)
        {
            Roles.CreateRole(role);
            Roles.AddUserToRole(user, role);
        }

        class Request : SimpleWorkerRequest
        {
            readonly byte[] body;
            public string Cookie;

            public Request(string page, string form, string cookie, TextWriter output) : base(page, "", output)
            {
                body = form == null ? null : Encoding.UTF8.GetBytes(form);
                Cookie = cookie;
            }

            public override string GetHttpVerbName()
            {
                return body == null ? "GET" : "POST";
            }

            public override string GetKnownRequestHeader(int index)
            {
                // The cookie goes out with GET and POST alike; content type and length are sent
                // only when there is a body.
                if (index == HeaderCookie) return Cookie;
                if (body == null) return null;
                if (index == HeaderContentType) return "application/x-www-form-urlencoded";
                if (index == HeaderContentLength) return body.Length.ToString();
                return null;
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return body;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                // The whole form body is handed over at once, so the runtime never asks to read
                // more.
                return true;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                // Only the name=value part before the first ';' is kept, dropping attributes such
                // as the path; if several cookies are set, the last one wins.
                if (index == HeaderSetCookie) Cookie = value.Split(';')[0];
            }
        }
    }
}
