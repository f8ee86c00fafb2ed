/*
 * End-to-end tests of publishing, searching, editing and deleting announcements, and of sending,
 * reading and hiding mail. Each test drives the pages through Browser and checks results both in
 * the HTML and with Server.Sql. All classes share the one running app, so the tests use titles and
 * user names of their own to keep their counts apart from other tests' rows.
 */
using Xunit;

namespace ComResProSystem.Tests
{
    [Collection("app")]
    public class NoticeMailTests
    {
        [Fact]
        public void PublishAnnouncement()
        {
            var b = Browser.SignIn();
            b.Get("AnnouncementAdd.aspx");
            Assert.Contains("alert('操作成功！')", b.Click("Ibt_Submit", "Tb_Title", "放假通知", "Ed_Contents", "周五放假"));
            // After a successful save, the page comes back with both fields emptied.
            Assert.Equal("", b.Fields()["Tb_Title"]);
            Assert.Equal("", b.Fields()["Ed_Contents"]);
            // sqlite3 joins columns with | and prints a true comparison as 1, so the last column
            // shows that ReleaseTime was filled in.
            Assert.Equal("周五放假|admin|1", Server.Sql("SELECT Contents, Author, ReleaseTime IS NOT NULL FROM Announcement WHERE Title='放假通知'"));
        }

        [Fact]
        public void ManageAnnouncementsSearchesEditsAndDeletes()
        {
            // Seeds four rows, 年会1 to 年会4, dated 2020-01-01 to 2020-01-04, plus one more by the
            // same author. The assertions below rely on pages of three rows: five rows make 2
            // pages, and the four 年会 rows split into 3 + 1.
            for (int i = 1; i <= 4; i++)
                Server.Sql("INSERT INTO Announcement (Title, Contents, Author, ReleaseTime) VALUES ('年会" + i + "', '内容" + i + "', 'annauthor', '2020-01-0" + i + " 10:00:00');");
            Server.Sql("INSERT INTO Announcement (Title, Author, ReleaseTime) VALUES ('other', 'annauthor', '2021-01-01 10:00:00');");
            var b = Browser.SignIn();
            b.Get("AnnouncementManagement.aspx");
            b.Click("Ibt_select", "Tb_Author", "annauthor");
            Assert.Equal("2", b.Text("Lb_Total"));
            b.Click("Ibt_select", "Tb_Author", "annauthor", "Tb_Title", "年会");
            Assert.Equal("2", b.Text("Lb_Total"));
            Assert.Equal(3, b.Count(">年会"));
            b.Click("Ibt_Next");
            Assert.Contains(">年会4<", b.Html);
            // On page two the only 删除 link is 年会4's. With three rows left, the list shrinks to one
            // page and shows page 1 again.
            b.Link("删除");
            Assert.Equal("1", b.Text("Lb_Now"));
            Assert.Equal("1", b.Text("Lb_Total"));
            Assert.Equal(3, b.Count(">年会"));
            // The author and title still stand in the posted text boxes, so only the date range is
            // added. 年会1 falls before the range and 年会4 is gone, which leaves 年会2 and 年会3.
            b.Click("Ibt_select", "Tb_Begin", "2020-01-02", "Tb_End", "2020-01-04");
            Assert.Equal(2, b.Count(">年会"));
            Assert.Contains(">年会2<", b.Html);
            Assert.Contains(">年会3<", b.Html);

            string id = Server.Sql("SELECT ID FROM Announcement WHERE Title='年会2'");
            // Link follows the first 修改 link, which the assertion shows belongs to 年会2. The page
            // answers with a script that opens AnnouncementEdit.aspx for that ID, and the next 删除
            // likewise hits 年会2.
            b.Link("修改");
            Assert.Contains("showModalDialog('AnnouncementEdit.aspx?ID=" + id + "'", b.Html);
            b.Link("删除");
            Assert.Equal("", Server.Sql("SELECT ID FROM Announcement WHERE Title='年会2'"));
            Assert.Equal(1, b.Count(">年会"));

            id = Server.Sql("SELECT ID FROM Announcement WHERE Title='年会3'");
            // A second session opens the edit page directly, and its fields come prefilled from
            // the row.
            var e = Browser.SignIn();
            e.Get("AnnouncementEdit.aspx?ID=" + id);
            Assert.Equal("年会3", e.Fields()["Tb_Title"]);
            Assert.Equal("内容3", e.Fields()["Ed_Contents"]);
            Assert.Contains("alert('操作成功！')", e.Click("Ibt_Submit", "Tb_Title", "年会三", "Ed_Contents", "新内容"));
            Assert.Equal("年会三|新内容", Server.Sql("SELECT Title, Contents FROM Announcement WHERE ID=" + id));
        }

        [Fact]
        public void SendMailToPeoplePickedFromTheTree()
        {
            Server.AddUser("mailto1", "物流部", "普通员工");
            Server.AddUser("mailto2", "物流部", "普通员工");
            var b = Browser.SignIn();
            b.Get("SendMessage.aspx");
            // Clicking the department node expands it. Each user node clicked afterwards appends
            // that name and a semicolon to Tb_Recipients.
            b.Link("物流部");
            b.Link("mailto1");
            b.Link("mailto2");
            Assert.Equal("mailto1;mailto2;", b.Fields()["Tb_Recipients"]);
            b.Click("Ibt_Submit", "Tb_Theme", "周报", "Tb_MailContents", "请查收");
            Assert.Equal("", b.Fields()["Tb_Recipients"]);
            Assert.Equal("", b.Fields()["Tb_Theme"]);
            // One mail row is stored per recipient, each with admin as sender, and sqlite3 prints
            // each row on its own line.
            Assert.Equal("mailto1|admin|请查收\nmailto2|admin|请查收", Server.Sql("SELECT Recipients, Senduser, MailContents FROM mail WHERE Theme='周报' ORDER BY ID"));
        }

        /// <summary>
        /// Writes a mail row straight to the table with the body 正文. Arguments are spliced in
        /// unescaped, so they must not hold quotes.
        /// </summary>
        static void Mail(string from, string to, string theme, string time)
        {
            Server.Sql("INSERT INTO mail (Senduser, Recipients, Theme, MailContents, SendTime) VALUES ('" + from + "', '" + to + "', '" + theme + "', '正文', '" + time + "');");
        }

        /// <summary>
        /// Returns the ID as text, or an empty string when no row matches.
        /// </summary>
        static string Id(string theme) { return Server.Sql("SELECT ID FROM mail WHERE Theme='" + theme + "'"); }

        [Fact]
        public void InboxFiltersReadsAndHidesMail()
        {
            Server.AddUser("inboxer", "人事部", "普通员工");
            // in1 and in2 come from senderA, and in3 and in4 from senderB, one month apart from
            // January to April 2020. The four rows fill 2 pages, and the first page shows three
            // links ending in &type=in'.
            for (int i = 1; i <= 4; i++) Mail(i < 3 ? "senderA" : "senderB", "inboxer", "in" + i, "2020-0" + i + "-01 08:00:00");
            var b = Browser.SignIn("inboxer", "123456");
            b.Get("inbox.aspx");
            Assert.Equal("2", b.Text("Lb_Total"));
            Assert.Equal(3, b.Count("&type=in'"));
            b.Click("Tbt_Select", "Tb_Senduser", "senderB");
            Assert.Equal(2, b.Count("&type=in'"));
            Assert.Contains(">in3<", b.Html);
            b.Click("Tbt_Select", "Tb_Senduser", "", "Tb_SendTime", "2020-02-15");
            Assert.Equal(2, b.Count("&type=in'"));
            Assert.Contains(">in2<", b.Html);

            b.Get("usermail.aspx?ID=" + Id("in1") + "&type=in");
            Assert.Equal("senderA", b.Text("Lb_Senduser"));
            Assert.Equal("正文", b.Fields()["Tb_MailContents"]);
            // Opening a mail as its recipient sets State to 1. The same page opened by admin, who
            // is not the recipient, leaves in2 at 0.
            Assert.Equal("1", Server.Sql("SELECT State FROM mail WHERE Theme='in1'"));
            Browser.SignIn().Get("usermail.aspx?ID=" + Id("in2") + "&type=in");
            Assert.Equal("0", Server.Sql("SELECT State FROM mail WHERE Theme='in2'"));

            b.Get("inbox.aspx");
            // The checkbox name targets the first repeater row (ctl00), which the next assertion
            // shows holds in1. Deleting hides the mail from this inbox only, as the sender's
            // outbox still lists it.
            b.Link("删除所选", "Rp_mail$ctl00$Ck_Check", "on");
            b.Get("inbox.aspx");
            Assert.DoesNotContain(">in1<", b.Html);
            var sender = Browser.SignIn();
            // The row is moved to admin's outbox so that the signed-in admin session can see it
            // there.
            Server.Sql("UPDATE mail SET Senduser='admin' WHERE Theme='in1'");
            sender.Get("outbox.aspx");
            sender.Click("Tbt_Select", "Tb_Recipients", "inboxer");
            Assert.Contains(">in1<", sender.Html);
        }

        [Fact]
        public void OutboxFiltersReadsAndHidesMail()
        {
            Server.AddUser("outboxer", "人事部", "普通员工");
            // outboxer sends out1 and out2 to getterA, and out3 and out4 to getterB, from January
            // to April 2020.
            for (int i = 1; i <= 4; i++) Mail("outboxer", i < 3 ? "getterA" : "getterB", "out" + i, "2020-0" + i + "-01 08:00:00");
            var b = Browser.SignIn("outboxer", "123456");
            b.Get("outbox.aspx");
            Assert.Equal("2", b.Text("Lb_Total"));
            b.Click("Tbt_Select", "Tb_Recipients", "getterA");
            Assert.Equal(2, b.Count("&type=out'"));
            b.Click("Tbt_Select", "Tb_Recipients", "", "Tb_SendTime", "2020-02-15");
            Assert.Equal(2, b.Count("&type=out'"));
            Assert.Contains(">out4<", b.Html);

            b.Get("usermail.aspx?ID=" + Id("out3") + "&type=out");
            // For type=out, the page labels the other party as 收件人 and shows the recipient in
            // Lb_Senduser.
            Assert.Equal("收件人:", b.Text("Lb_Type"));
            Assert.Equal("getterB", b.Text("Lb_Senduser"));

            b.Get("outbox.aspx");
            b.Link("删除所选", "Rp_mail$ctl00$Ck_Check", "on");
            Assert.Contains("alert('删除成功！')", b.Html);
            Assert.DoesNotContain(">out1<", b.Html);
            // getterA is created only now, yet the earlier mail still reaches that name's inbox,
            // and out1, hidden from the outbox, is still listed there.
            Server.AddUser("getterA", "人事部", "普通员工");
            var getter = Browser.SignIn("getterA", "123456");
            getter.Get("inbox.aspx");
            Assert.Contains(">out1<", getter.Html);
        }
    }
}
