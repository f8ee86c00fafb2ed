/*
 * Checks sign-in and the guards around it. Wrong or empty credentials raise alerts, and every
 * listed page sends a visitor without a session to Login.aspx. The menu tree shows only the links
 * that the user's permission rows allow, and a password change needs the old password and then
 * replaces it.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ComResProSystem.Tests
{
    [Collection("app")]
    public class SignInTests
    {
        [Fact]
        public void SignInChecksNameAndPassword()
        {
            Browser.SignIn();
            var b = new Browser();
            b.Get("Login.aspx");
            // The same Browser stays on the login page after a failed attempt, so the second Click
            // posts that page's form again.
            Assert.Contains("alert('用户名或密码错误！')", b.Click("IBt_Submit", "Tb_UserName", "admin", "Tb_Password", "wrong"));
            Assert.Contains("alert('请输入用户名和密码！')", b.Click("IBt_Submit", "Tb_UserName", "admin", "Tb_Password", ""));
        }

        [Fact]
        public void PagesSendStrangersToLogin()
        {
            // Each page is fetched by a new Browser with no cookies; after the redirect is
            // followed, the final path must be the login page.
            foreach (string page in new[] { "Index", "Default", "Tree", "UpdatePassword", "UserInput", "UserSelect", "UsersMangent", "UserEdit",
                "PermissionsEdit", "SelectPerson", "LeaveApp", "UserLeave", "LeaveDetail", "WorkPro", "AddWorkPro", "ShowWorkPro", "WorkPlan",
                "AddWorkPlan", "ShowWorkPlan", "AnnouncementAdd", "AnnouncementManagement", "AnnouncementEdit", "SendMessage", "inbox", "outbox",
                "usermail", "ProductIn", "ProductOut", "Stock_taking" })
            {
                var b = new Browser();
                b.Get(page + ".aspx");
                Assert.EndsWith("/Login.aspx", b.Url.AbsolutePath);
            }
        }

        [Fact]
        public void MenuShowsTheUsersPermittedNodes()
        {
            var b = Browser.SignIn();
            // After signing in, Index.aspx frames Default.aspx and Tree.aspx and names a frame I2,
            // which the tree's links target.
            Assert.Contains("src=\"Default.aspx\"", b.Html);
            Assert.Contains("src=\"Tree.aspx\"", b.Html);
            Assert.Contains("name=\"I2\"", b.Html);
            Assert.Contains("当前操作人:admin", b.Get("Default.aspx"));
            // Lbt_cancel signs out: its postback returns to Login.aspx, and the session no longer
            // opens Tree.aspx.
            b.Event("Lbt_cancel", "");
            Assert.EndsWith("/Login.aspx", b.Url.AbsolutePath);
            b.Get("Tree.aspx");
            Assert.EndsWith("/Login.aspx", b.Url.AbsolutePath);

            b = Browser.SignIn();
            string tree = b.Get("Tree.aspx");
            Assert.Contains(">人事管理<", tree);
            Assert.Matches("href=\"UserInput.aspx\"[^>]*target=\"I2\"", tree);
            // admin's tree holds 16 links aimed at I2.
            Assert.Equal(16, Regex.Matches(tree, "target=\"I2\"").Count);

            Server.AddUser("menuuser", "技术部", "普通员工");
            // menuuser gets exactly these two permission rows. With them, the tree shows the 个人设置
            // group and a single I2 link, to UpdatePassword.aspx.
            Server.Sql("INSERT INTO UserPermissions (UserID, AuthorityID) SELECT ID, 6 FROM Users WHERE UserName='menuuser';"
                + "INSERT INTO UserPermissions (UserID, AuthorityID) SELECT ID, 22 FROM Users WHERE UserName='menuuser';");
            tree = Browser.SignIn("menuuser", "123456").Get("Tree.aspx");
            Assert.Contains(">个人设置<", tree);
            Assert.Matches("href=\"UpdatePassword.aspx\"[^>]*target=\"I2\"", tree);
            Assert.DoesNotContain("人事管理", tree);
            Assert.Single(Regex.Matches(tree, "target=\"I2\""));
        }

        [Fact]
        public void ChangePasswordNeedsTheOldOne()
        {
            Server.AddUser("pwuser", "技术部", "普通员工");
            var b = Browser.SignIn("pwuser", "123456");
            b.Get("UpdatePassword.aspx");
            // A wrong current password is refused even when the new password and its confirmation
            // agree.
            Assert.Contains("alert('请输入正确的密码！')", b.Click("Ibt_Submit", "Tb_PassWord", "bad", "Tb_New", "n1", "Tb_confirm", "n1"));
            Assert.Contains("alert('密码修改成功,请重新登录！')", b.Click("Ibt_Submit", "Tb_PassWord", "123456", "Tb_New", "n1", "Tb_confirm", "n1"));
            // SignIn asserts that it reaches Index.aspx, so this line fails if n1 was not stored.
            // The old password must then be refused.
            Browser.SignIn("pwuser", "n1");
            var old = new Browser();
            old.Get("Login.aspx");
            Assert.Contains("用户名或密码错误", old.Click("IBt_Submit", "Tb_UserName", "pwuser", "Tb_Password", "123456"));
        }
    }
}
