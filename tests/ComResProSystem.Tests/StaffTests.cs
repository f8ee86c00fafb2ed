/*
 * Drives the staff pages through a signed-in Browser and checks each outcome twice: in the
 * returned HTML, and in the database through Server.Sql, whose multi-column results the asserts
 * expect as values joined by '|'. Each test creates its own users with a distinct name prefix
 * (newemp, find, sugg, mgr, edit, perm, pick, leave, gone) so that rows from one test do not match
 * another test's department and position filters.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ComResProSystem.Tests
{
    /// <summary>
    /// xUnit runs classes in the same "app" collection one after another, so these tests never
    /// touch the shared application and database at the same time.
    /// </summary>
    [Collection("app")]
    public class StaffTests
    {
        /// <summary>
        /// The asserts treat an empty result as "no such user", which is how deletions are checked.
        /// </summary>
        static string Id(string name) { return Server.Sql("SELECT ID FROM Users WHERE UserName='" + name + "'"); }

        [Fact]
        public void AddEmployeeSavesAndRefusesADuplicate()
        {
            var b = Browser.SignIn();
            b.Get("UserInput.aspx");
            // The field names and values alternate; for the "Sex" radio group, the value is the ID
            // of the chosen button.
            string[] form = { "Tb_UserName", "newemp", "Tb_UserAge", "25", "Tb_UserBrith", "2000-01-02", "Dd_UserPos", "普通员工",
                "Dd_Part", "技术部", "Tb_UserTel", "5550", "Sex", "Rb_Man", "Tb_Address", "北京" };
            Assert.Contains("alert('数据添加成功！')", b.Click("Ibt_Submit", form));
            // After a successful save, the form is cleared and the department list is back on its
            // "-请选择-" placeholder.
            Assert.Equal("", b.Fields()["Tb_UserName"]);
            Assert.Equal("-请选择-", b.Fields()["Dd_Part"]);
            // Rb_Man is stored as 1. PassWord holds 123456 even though the form never sent a
            // password.
            Assert.Equal("25|2000-01-02|普通员工|技术部|5550|1|北京|123456",
                Server.Sql("SELECT UserAge, UserBrith, UserPos, Part, UserTel, Sex, Address, PassWord FROM Users WHERE UserName='newemp'"));
            // Resubmitting the same user name must be refused.
            Assert.Contains("alert('数据添加失败！')", b.Click("Ibt_Submit", form));
            // Signing in with the stored default password is the final check that the account
            // works.
            Browser.SignIn("newemp", "123456");
        }

        [Fact]
        public void FindEmployeesPagesByThree()
        {
            // Four users in 市场部, the last one a 部门主管, so the list below shows three rows on page
            // one and find4 alone on page two.
            for (int i = 1; i <= 4; i++) Server.AddUser("find" + i, "市场部", i == 4 ? "部门主管" : "普通员工");
            var b = Browser.SignIn();
            b.Get("UserSelect.aspx");
            b.Click("Ibt_select", "Dd_Part", "市场部");
            Assert.Equal("2", b.Text("Lb_Total"));
            Assert.Equal(3, b.Count("PermissionsEdit.aspx?ID="));
            // The closing quote pins the exact ID, so a longer ID that starts with the same digits
            // cannot match.
            Assert.Contains("PermissionsEdit.aspx?ID=" + Id("find1") + "'", b.Html);
            b.Click("Ibt_Next");
            Assert.Equal("2", b.Text("Lb_Now"));
            Assert.Contains(">find4<", b.Html);
            b.Click("Ibt_Pre");
            Assert.Contains(">find1<", b.Html);
            b.Click("Ibt_Last");
            Assert.Equal("2", b.Text("Lb_Now"));
            // Ibt_Firsr is the page's own button ID.
            b.Click("Ibt_Firsr");
            Assert.Equal("1", b.Text("Lb_Now"));
            b.Click("Ibt_goto", "Tb_goto", "2");
            Assert.Equal("2", b.Text("Lb_Now"));
            // Page 9 is past the last page, so the current page stays at 2 and the box is emptied.
            b.Click("Ibt_goto", "Tb_goto", "9");
            Assert.Equal("2", b.Text("Lb_Now"));
            Assert.Equal("", b.Fields()["Tb_goto"]);

            // Adding the position filter leaves only find4.
            b.Click("Ibt_select", "Dd_Part", "市场部", "Dd_UserPos", "部门主管");
            Assert.Equal(1, b.Count("PermissionsEdit.aspx?ID="));
            // Both lists set back to the placeholder stop filtering, so the name box alone selects
            // find2.
            b.Click("Ibt_select", "Dd_Part", "-请选择-", "Dd_UserPos", "-请选择-", "Tb_UserName", "find2");
            Assert.Equal(1, b.Count("PermissionsEdit.aspx?ID="));
            Assert.Contains(">find2<", b.Html);
        }

        [Fact]
        public void NameSuggestionsComeFromTheService()
        {
            // Twelve matching names, so the count of 10 is what limits the reply.
            for (int i = 0; i < 12; i++) Server.AddUser("sugg" + i, "后勤部", "普通员工");
            // This recipient exists only in mail, so the second service can be told apart from the
            // Users lookup.
            Server.Sql("INSERT INTO mail (Recipients, Theme, Senduser) VALUES ('suggto', 't', 'admin');");
            var b = Browser.SignIn();
            // ASP.NET script services wrap the returned array in a "d" property.
            string users = b.PostJson("FindUser.asmx/Users", "{\"prefixText\":\"sugg\",\"count\":10}");
            Assert.StartsWith("{\"d\":[\"sugg", users);
            // Exactly ten quoted names starting with sugg shows that count is honoured.
            Assert.Equal(10, Regex.Matches(users, "\"sugg").Count);
            // Only suggto comes back, not the sugg users, so Recipients reads mail recipients
            // rather than Users.
            Assert.Equal("{\"d\":[\"suggto\"]}", b.PostJson("FindUser.asmx/Recipients", "{\"prefixText\":\"sugg\",\"count\":10}"));
            b.Get("UserSelect.aspx");
            Assert.Contains("FindUser.asmx/Users", b.Html);
            Assert.Contains("<datalist", b.Html);
        }

        [Fact]
        public void ManageEmployeesFiltersEditsAndDeletes()
        {
            // Three department heads in 销售部. The test expects two pages, with mgr3 alone on the
            // second.
            for (int i = 1; i <= 3; i++) Server.AddUser("mgr" + i, "销售部", "部门主管");
            var b = Browser.SignIn();
            b.Get("UsersMangent.aspx");
            b.Click("Ibt_select", "Dd_Part", "销售部", "Dd_UserPos", "部门主管");
            Assert.Equal("2", b.Text("Lb_Total"));
            Assert.Contains(">mgr2<", b.Html);
            b.Click("Ibt_Next");
            Assert.Contains(">mgr3<", b.Html);
            // Row 0 of the current page is mgr3. Its Update command should open the edit dialog
            // with mgr3's ID.
            b.Event("Gv_User", "Update$0");
            Assert.Contains("showModalDialog('UserEdit.aspx?ID=" + Id("mgr3") + "'", b.Html);
            b.Event("Gv_User", "Delete$0");
            Assert.Contains("alert('删除成功！')", b.Html);
            Assert.Equal("", Id("mgr3"));
        }

        [Fact]
        public void EditEmployeeShowsAndSavesTheRecord()
        {
            // The trailing 0 is the Sex value, which the edit page shows as Rb_Women.
            Server.AddUser("edit1", "技术部", "普通员工", 0);
            var b = Browser.SignIn();
            b.Get("UserEdit.aspx?ID=" + Id("edit1"));
            Assert.Equal("edit1", b.Fields()["Tb_UserName"]);
            Assert.Equal("技术部", b.Fields()["Dd_Part"]);
            Assert.Equal("Rb_Women", b.Fields()["Sex"]);
            // Only the listed fields change. The name is left as loaded.
            Assert.Contains("alert('修改成功！')", b.Click("Ibt_Submit", "Tb_UserAge", "33", "Sex", "Rb_Man", "Dd_Part", "销售部", "Tb_UserTel", "1", "Tb_UserBrith", "1990-01-01"));
            Assert.Equal("33|1|销售部", Server.Sql("SELECT UserAge, Sex, Part FROM Users WHERE UserName='edit1'"));
            b.Get("UserEdit.aspx?ID=" + Id("edit1"));
            // Reloading shows the saved Sex value maps back to Rb_Man.
            Assert.Equal("Rb_Man", b.Fields()["Sex"]);
        }

        [Fact]
        public void PermissionsAreReplacedAndShapeTheMenu()
        {
            Server.AddUser("perm1", "技术部", "普通员工");
            string id = Id("perm1");
            // Seeds authorities 6 and 22 for the new user.
            Server.Sql("INSERT INTO UserPermissions (UserID, AuthorityID) VALUES (" + id + ", 6); INSERT INTO UserPermissions (UserID, AuthorityID) VALUES (" + id + ", 22);");
            var b = Browser.SignIn();
            b.Get("PermissionsEdit.aspx?ID=" + id);
            Assert.Equal(2, b.Count("checked=\"checked\""));
            // Repeater rows are numbered from ctl00, so authority 6 is row ctl05. Likewise 22 is
            // ctl21, 2 is ctl01 and 12 is ctl11.
            Assert.Contains(">6</span></td><td><input id=\"Rp_Permission_ctl05_Ck_Check_5\" type=\"checkbox\" name=\"Rp_Permission$ctl05$Ck_Check\" checked", b.Html);
            // Null leaves a box unchecked, and "on" is what a checked HTML checkbox posts. This
            // clears 6 and 22 and ticks 2 and 12.
            b.Click("Itb_Submit", "Rp_Permission$ctl05$Ck_Check", null, "Rp_Permission$ctl21$Ck_Check", null,
                "Rp_Permission$ctl01$Ck_Check", "on", "Rp_Permission$ctl11$Ck_Check", "on");
            // The saved set is replaced, not merged: only 2 and 12 remain, read back in order as
            // "2,12".
            Assert.Equal("2,12", Server.Sql("SELECT group_concat(AuthorityID) FROM (SELECT AuthorityID FROM UserPermissions WHERE UserID=" + id + " ORDER BY AuthorityID)"));
            // The new permission set decides the menu: 工作管理 and the WorkPro link appear, and 个人设置
            // does not.
            string tree = Browser.SignIn("perm1", "123456").Get("Tree.aspx");
            Assert.Contains(">工作管理<", tree);
            Assert.Contains("href=\"WorkPro.aspx\"", tree);
            Assert.DoesNotContain("个人设置", tree);
        }

        [Fact]
        public void PickAPersonByDepartment()
        {
            Server.AddUser("pick1", "财务部", "普通员工");
            // The doubled quote is expected to store the name pick'2, which is the link text
            // clicked below.
            Server.AddUser("pick''2", "财务部", "普通员工");
            var b = Browser.SignIn();
            b.Get("SelectPerson.aspx");
            Assert.Contains(">财务部<", b.Html);
            // People are listed only after their department is chosen.
            Assert.DoesNotContain(">pick1<", b.Html);
            b.Link("财务部");
            Assert.Contains(">pick1<", b.Html);
            b.Link("pick'2");
            Assert.Contains("window.parent.returnValue='pick\\u00272'", b.Html);
        }

        [Fact]
        public void ResignationIsRequestedReviewedAndApproved()
        {
            Server.AddUser("leave1", "人事部", "普通员工");
            Server.AddUser("leave2", "技术部", "普通员工");
            // Each user applies for themselves with reason 回家.
            foreach (string name in new[] { "leave1", "leave2" })
            {
                var u = Browser.SignIn(name, "123456");
                u.Get("LeaveApp.aspx");
                Assert.Contains("alert('申请成功！')", u.Click("ImageButton1", "Tb_LeaveRea", "回家"));
            }
            // The application copies the user's name, position and department, with state 申请离职.
            Assert.Equal("申请离职|leave1|普通员工|人事部|回家", Server.Sql("SELECT Applicationstate, UserName, UserPos, UserPart, LeaveRea FROM UserLeave WHERE UserID=" + Id("leave1")));

            // Three more pending 人事部 rows, so with leave1 the filtered list reaches a second page.
            for (int i = 0; i < 3; i++) Server.Sql("INSERT INTO UserLeave (UserName, UserPart, UserPos, Applicationstate) VALUES ('more', '人事部', '普通员工', '申请离职');");
            var b = Browser.SignIn();
            b.Get("UserLeave.aspx");
            b.Click("Ibt_select", "Dd_Part", "人事部", "Dd_UserPos", "普通员工");
            Assert.Contains(">leave1<", b.Html);
            Assert.DoesNotContain(">leave2<", b.Html);
            b.Click("Ibt_goto", "Tb_goto", "2");
            Assert.Equal("2", b.Text("Lb_Now"));
            Assert.Equal("2", b.Text("Lb_Total"));
            b.Click("Ibt_Firsr");
            string leaveId = Server.Sql("SELECT ID FROM UserLeave WHERE UserName='leave1'");
            // Follows the review link on the first page. Note the expected URL joins its
            // parameters with "&&".
            b.Link("审核");
            Assert.Contains("LeaveDetail.aspx?ID=" + leaveId + "&&UserID=" + Id("leave1"), b.Html);

            var staff = Browser.SignIn("leave2", "123456");
            staff.Get("LeaveDetail.aspx?ID=" + leaveId + "&UserID=" + Id("leave1"));
            // leave2 is ordinary staff in another department: the approval must not succeed, and
            // the state must stay 申请离职.
            Assert.DoesNotContain("操作成功", staff.Click("Ibt_submit", "Dd_Type", "同意离职"));
            Assert.Equal("申请离职", Server.Sql("SELECT Applicationstate FROM UserLeave WHERE ID=" + leaveId));

            b.Get("LeaveDetail.aspx?ID=" + leaveId + "&UserID=" + Id("leave1"));
            Assert.Equal("人事部", b.Text("Lb_UserPart"));
            Assert.Contains("alert('操作成功！')", b.Click("Ibt_submit", "Dd_Type", "同意离职"));
            Assert.Equal("同意离职", Server.Sql("SELECT Applicationstate FROM UserLeave WHERE ID=" + leaveId));
            // With no filter, the approved application drops out while leave2's pending one
            // remains.
            b.Get("UserLeave.aspx");
            Assert.DoesNotContain(">leave1<", b.Html);
            Assert.Contains(">leave2<", b.Html);
            // A fresh browser with no session proves the approved user can no longer sign in.
            var gone = new Browser();
            gone.Get("Login.aspx");
            Assert.Contains("用户名或密码错误", gone.Click("IBt_Submit", "Tb_UserName", "leave1", "Tb_Password", "123456"));
        }

        [Fact]
        public void ANewEmployeeNeverTakesARemovedOnesPermissions()
        {
            Server.AddUser("gone1", "财务部", "部门主管");
            // Gives gone1 authority 6 before the removal.
            Server.Sql("INSERT INTO UserPermissions (UserID, AuthorityID) VALUES (" + Id("gone1") + ", 6);");
            var b = Browser.SignIn();
            b.Get("UsersMangent.aspx");
            b.Click("Ibt_select", "Dd_Part", "财务部", "Dd_UserPos", "部门主管");
            // Counts the Delete$ commands that occur before gone1's name to get its row index. For
            // example, two earlier rows give Delete$2.
            b.Event("Gv_User", "Delete$" + Regex.Matches(b.Html.Remove(b.Html.IndexOf(">gone1<")), "Delete\\$").Count);
            Assert.Equal("", Id("gone1"));
            b.Get("UserInput.aspx");
            Assert.Contains("alert('数据添加成功！')", b.Click("Ibt_Submit", "Tb_UserName", "after1", "Dd_UserPos", "普通员工", "Dd_Part", "财务部", "Sex", "Rb_Man"));
            b.Get("PermissionsEdit.aspx?ID=" + Id("after1"));
            // No checked box means gone1's authority 6 does not show up for the new user.
            Assert.Equal(0, b.Count("checked=\"checked\""));
            string tree = Browser.SignIn("after1", "123456").Get("Tree.aspx");
            // With no permissions, the menu shows the root heading but not 个人设置.
            Assert.Contains(">企业资源管理平台<", tree);
            Assert.DoesNotContain("个人设置", tree);
        }
    }
}
