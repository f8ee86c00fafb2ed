/*
 * Runs the work-plan (WorkPro) and work-summary (WorkPlan) pages, which share one shape, through a
 * single helper that adds, lists, pages, shows and deletes entries. The page, table, button and
 * repeater names, and the success text, are passed in. A third test checks which colleagues'
 * entries the subordinate filter shows, by position and department.
 */
using System;
using Xunit;

namespace ComResProSystem.Tests
{
    /// <summary>
    /// Runs in the "app" collection, one class at a time on the shared database.
    /// </summary>
    [Collection("app")]
    public class WorkTests
    {
        static string Id(string table, string theme) { return Server.Sql("SELECT ID FROM " + table + " WHERE Theme='" + theme + "'"); }

        /// <summary>
        /// Parameters: list page (also the base of its Add page), table, add-link text, query
        /// button, adding user, own-entries filter option, success alert, detail page, and the
        /// repeater that holds the row checkboxes.
        /// </summary>
        static void AddListShowDelete(string list, string table, string add, string query, string adder, string own, string added, string show, string rp)
        {
            Server.AddUser(adder, "销售部", "普通员工");
            var b = Browser.SignIn(adder, "123456");
            b.Get(list + ".aspx");
            b.Link(add);
            // The add link works only on Mondays; on other days it alerts instead, so the assert
            // depends on the day the test runs.
            if (DateTime.Now.DayOfWeek == DayOfWeek.Monday) Assert.EndsWith("/Add" + list + ".aspx", b.Url.AbsolutePath);
            else Assert.Contains("alert('请在周一填写" + (list == "WorkPro" ? "工作计划" : "工作总结") + "!')", b.Html);

            // Opens the Add page directly so the rest runs on any day.
            b.Get("Add" + list + ".aspx");
            for (int i = 1; i <= 4; i++)
            {
                Assert.Contains("alert('" + added + "')", b.Click("Ibt_Submit", "Tb_Theme", adder + i, "Tb_Contents", "内容" + i));
                Assert.Equal("", b.Fields()["Tb_Theme"]);
            }
            Assert.Equal(adder + "|内容1|1", Server.Sql("SELECT AddUser, Contents, AddTime IS NOT NULL FROM " + table + " WHERE Theme='" + adder + "1'"));

            string id2 = Id(table, adder + "2");
            // Wraps theme 2 in a tag. The detail label yields the raw text, while the list must
            // HTML-encode it.
            Server.Sql("UPDATE " + table + " SET Theme='<i>" + adder + "2</i>' WHERE ID=" + id2);
            b.Get(show + ".aspx?ID=" + id2);
            Assert.Equal("<i>" + adder + "2</i>", b.Text("Lb_Theme"));
            Assert.Equal(adder, b.Text("Lb_AddUser"));
            Assert.Equal("内容2", b.Fields()["Tb_Contents"]);

            b.Get(list + ".aspx");
            b.Click(query, "Dd_ProType", own);
            // Four own entries give two pages.
            Assert.Equal("2", b.Text("Lb_Total"));
            Assert.Contains("href='" + show + ".aspx?ID=" + Id(table, adder + "1") + "'", b.Html);
            Assert.Contains(">&lt;i&gt;" + adder + "2&lt;/i&gt;<", b.Html);
            // A non-numeric page number leaves the list on page 1.
            b.Click("Ibt_goto", "Tb_goto", "x");
            Assert.Equal("1", b.Text("Lb_Now"));
            b.Click("Ibt_Next");
            Assert.Contains(">" + adder + "4<", b.Html);
            b.Click("Ibt_Firsr");
            // Ticks the first two rows of page 1, so themes 1 and 2 are deleted and 3 and 4
            // remain.
            b.Link("删除所选", rp + "$ctl00$Ck_Check", "on", rp + "$ctl01$Ck_Check", "on");
            Assert.Equal(adder + "3," + adder + "4", Server.Sql("SELECT group_concat(Theme) FROM " + table + " WHERE AddUser='" + adder + "'"));
        }

        [Fact]
        public void WorkPlansAreAddedListedShownAndDeleted()
        {
            AddListShowDelete("WorkPro", "WorkPro", "填写工作计划", "ImageButton1", "proer", "个人工作计划", "添加成功！", "ShowWorkPro", "Rp_Pro");
        }

        [Fact]
        public void WorkSummariesAreAddedListedShownAndDeleted()
        {
            // Summaries differ only in their query button, success text and repeater.
            AddListShowDelete("WorkPlan", "WorkPlan", "填写工作总结", "Ibt_Select", "planer", "个人工作总结", "操作成功！", "ShowWorkPlan", "Rp_Plan");
        }

        [Fact]
        public void SubordinatesPlansFollowThePosition()
        {
            Server.AddUser("subhead", "财务部", "部门主管");
            Server.AddUser("substaff", "财务部", "普通员工");
            Server.AddUser("subother", "人事部", "普通员工");
            // The doubled quote is expected to store sub's, shown below encoded as &#39;.
            Server.AddUser("sub''s", "财务部", "普通员工");
            foreach (string u in new[] { "subhead", "substaff", "subother", "sub''s" })
                Server.Sql("INSERT INTO WorkPro (Theme, AddUser) VALUES ('plan of " + u + "', '" + u + "'); INSERT INTO WorkPlan (Theme, AddUser) VALUES ('sum of " + u + "', '" + u + "');");

            var b = Browser.SignIn();
            b.Get("WorkPro.aspx");
            // For the signed-in default user, the subordinate view shows the department head's
            // plan but not ordinary staff's.
            b.Click("ImageButton1", "Dd_ProType", "下属工作计划");
            Assert.Contains(">plan of subhead<", b.Html);
            Assert.DoesNotContain("plan of substaff", b.Html);

            // A department head sees ordinary staff in their own department only, and not their
            // own entries.
            b = Browser.SignIn("subhead", "123456");
            b.Get("WorkPro.aspx");
            b.Click("ImageButton1", "Dd_ProType", "下属工作计划");
            Assert.Contains(">plan of substaff<", b.Html);
            Assert.Contains(">plan of sub&#39;s<", b.Html);
            Assert.DoesNotContain("plan of subother", b.Html);
            Assert.DoesNotContain("plan of subhead", b.Html);
            b.Get("WorkPlan.aspx");
            b.Click("Ibt_Select", "Dd_ProType", "下属工作总结");
            Assert.Contains(">sum of sub&#39;s<", b.Html);

            b = Browser.SignIn("substaff", "123456");
            b.Get("WorkPro.aspx");
            // Ordinary staff have no subordinates, and the page says so.
            Assert.Contains("alert('当前用户不存在下属!')", b.Click("ImageButton1", "Dd_ProType", "下属工作计划"));
        }
    }
}
