/*
 * Drives the running web application the way a user would. Server, shared through the app
 * collection, deletes the SQLite database file, starts start.sh on port 8181, polls Login.aspx
 * until the login form appears, and sends SIGTERM at the end. Its static Sql runs statements
 * through the sqlite3 shell so that tests can seed and check rows. Browser keeps cookies per
 * instance and stores the last page and its URL. Get must therefore load a page before Post,
 * Click, Event or Link can rebuild that page's form from its HTML and send it back with changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ComResProSystem.Tests
{
    /// <summary>Starts ./start.sh on its own port with a fresh database, stops it at the end.</summary>
    public class Server : IDisposable
    {
        /// <summary>
        /// Must match the port passed to start.sh below.
        /// </summary>
        public const string Base = "http://127.0.0.1:8181/";
        public static readonly string Root = FindRoot();
        readonly Process process;

        static string FindRoot()
        {
            // Walks up from the test output folder to the first folder holding start.sh. If none
            // is found, the walk reaches the root, GetDirectoryName yields null and Path.Combine
            // throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public Server()
        {
            // File.Delete does nothing when the file is absent, so a first run works too.
            File.Delete(Path.Combine(Root, "ComResProSystem/src/App_Data/ComResPro.db"));
            process = Process.Start(new ProcessStartInfo("bash", "start.sh 8181") { WorkingDirectory = Root, UseShellExecute = false });
            // Makes up to 120 tries, one second apart. Errors while the server is not yet
            // listening are ignored, and the app counts as started once Login.aspx contains the
            // Tb_UserName field.
            for (int i = 0; i < 120; i++)
            {
                try { if (new Browser().Get("Login.aspx").Contains("Tb_UserName")) return; }
                catch (Exception) { }
                Thread.Sleep(1000);
            }
            // A constructor that throws leaves no object to dispose, so the process is stopped
            // here before the exception.
            Dispose();
            throw new Exception("the app did not start");
        }

        /// <summary>Runs a query on the app's database with the sqlite3 shell.</summary>
        public static string Sql(string query)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", "ComResProSystem/src/App_Data/ComResPro.db")
            { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            // Closing standard input ends the shell's session. sqlite3's default output joins
            // columns with | and rows with newlines, and Trim drops the final newline, giving for
            // example 周五放假|admin|1.
            p.StandardInput.WriteLine(query);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }

        public static void AddUser(string name, string part, string pos, int sex = 1)
        {
            // Values are spliced in unescaped, and no password column is written here.
            Sql("INSERT INTO Users (UserName, Part, UserPos, Sex, UserAge) VALUES ('" + name + "', '" + part + "', '" + pos + "', " + sex + ", '20');");
        }

        public void Dispose()
        {
            // Sends SIGTERM through kill, then waits up to ten seconds for the process to exit.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(10000);
        }
    }

    /// <summary>
    /// xUnit creates one Server for all classes marked [Collection("app")] and runs those classes
    /// one after another, so they share one app and one database.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<Server> { }

    /// <summary>Acts as a browser: keeps cookies and posts forms back with their fields.</summary>
    public class Browser
    {
        /// <summary>
        /// Each Browser has its own cookie container, so separate instances are separate sessions.
        /// </summary>
        readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Server.Base), Timeout = TimeSpan.FromMinutes(3) };
        public string Html = "";
        public Uri Url;

        public static Browser SignIn(string user = "admin", string password = "admin")
        {
            var b = new Browser();
            b.Get("Login.aspx");
            b.Click("IBt_Submit", "Tb_UserName", user, "Tb_Password", password);
            // Url is the address after redirects, so this checks that the login forwarded to
            // Index.aspx.
            Assert.Contains("Index.aspx", b.Url.ToString());
            return b;
        }

        string Read(HttpResponseMessage response)
        {
            // The last request URI, after any redirects, becomes Url; Post resolves the form
            // action against it.
            Url = response.RequestMessage.RequestUri;
            if (response.Content.Headers.ContentType.MediaType == "text/html") Assert.Equal("utf-8", response.Content.Headers.ContentType.CharSet);
            return Html = response.Content.ReadAsStringAsync().Result;
        }

        public string Get(string path) { return Read(http.GetAsync(path).Result); }

        public string PostJson(string path, string json)
        {
            return Read(http.PostAsync(path, new StringContent(json, System.Text.Encoding.UTF8, "application/json")).Result);
        }

        /// <summary>The text of the first element whose id ends with id (a Label's span).</summary>
        public string Text(string id)
        {
            // Takes the first element whose id ends with id and returns its decoded text up to the
            // next tag, or an empty string when nothing matches. For example, <span
            // id="ctl00_Lb_Total">2</span> with Text("Lb_Total") gives 2.
            return WebUtility.HtmlDecode(Regex.Match(Html, "id=\"[^\"]*" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        /// <summary>How many times text stands in the page.</summary>
        public int Count(string text) { return Regex.Matches(Html, Regex.Escape(text)).Count; }

        /// <summary>The fields the form posts as the page stands: inputs, checked boxes, chosen options, textareas.</summary>
        public Dictionary<string, string> Fields()
        {
            var d = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string name = Attr(m.Value, "name"), type = Attr(m.Value, "type") ?? "text";
                // Follows what a browser submits. Nameless, disabled, image and submit inputs are
                // skipped, as are checkboxes and radios without checked. A checked box with no
                // value sends on. The checks look for these words anywhere in the tag.
                if (name == null || m.Value.Contains("disabled") || type == "image" || type == "submit" || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked"))) continue;
                d[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
                // A select posts the option marked selected, or else its first option; a select
                // with no options posts nothing.
                string chosen = options.FirstOrDefault(o => o.Contains("selected")) ?? options.FirstOrDefault();
                if (chosen != null) d[m.Groups[1].Value] = Attr(chosen, "value");
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                d[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            return d;
        }

        static string Attr(string tag, string name)
        {
            // Finds only double-quoted attributes that follow whitespace; an absent attribute
            // gives null.
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Posts the form back with the given name/value pairs changed; a null value drops the field.</summary>
        public string Post(params string[] changes)
        {
            var d = Fields();
            // changes holds name and value pairs. A short name matches a field that equals it or
            // ends with $name, as ctl00$Main$Tb_Title does for Tb_Title. A name that matches no
            // field is added as given.
            for (int i = 0; i < changes.Length; i += 2)
            {
                string name = d.Keys.FirstOrDefault(k => k == changes[i] || k.EndsWith("$" + changes[i])) ?? changes[i];
                if (changes[i + 1] == null) d.Remove(name); else d[name] = changes[i + 1];
            }
            string action = Attr(Regex.Match(Html, "<form[^>]*>").Value, "action");
            // The form's action is resolved against the current page URL.
            return Read(http.PostAsync(new Uri(Url, action), new FormUrlEncodedContent(d)).Result);
        }

        /// <summary>Clicks an ImageButton (its name ends with id).</summary>
        public string Click(string id, params string[] changes)
        {
            // The full name is read from the page. Posting name.x and name.y is how an image
            // button's click reaches the server.
            string name = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(id) + ")\"").Groups[1].Value;
            return Post(changes.Concat(new[] { name + ".x", "1", name + ".y", "1" }).ToArray());
        }

        /// <summary>Raises a postback event, as a LinkButton, TreeView or AutoPostBack list does.</summary>
        public string Event(string target, string argument, params string[] changes)
        {
            // __doPostBack fills in these two hidden fields before it submits the form.
            return Post(changes.Concat(new[] { "__EVENTTARGET", target, "__EVENTARGUMENT", argument }).ToArray());
        }

        /// <summary>Follows the postback link (LinkButton, tree node) whose text is text.</summary>
        public string Link(string text, params string[] changes)
        {
            // Matches the href's __doPostBack call, whose quotes appear encoded as &#39;, followed
            // by exactly this link text. If nothing matches, the target and argument are empty.
            var m = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + Regex.Escape(text) + "<");
            return Event(m.Groups[1].Value, m.Groups[2].Value, changes);
        }
    }
}
