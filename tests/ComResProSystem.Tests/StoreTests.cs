/*
 * Checks the warehouse pages: goods received, goods issued, and the stocktaking page with its
 * three modes (stock totals, receipt records, issue records). Tests seed ProIn and ProOut directly
 * with SQL and then read table cells from the returned HTML, so each test uses product names no
 * other test uses.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ComResProSystem.Tests
{
    /// <summary>
    /// Runs in the "app" collection, so it never overlaps the other classes on the shared database.
    /// </summary>
    [Collection("app")]
    public class StoreTests
    {
        [Fact]
        public void GoodsInAreRecordedByTheSignedInUser()
        {
            var b = Browser.SignIn();
            b.Get("ProductIn.aspx");
            // The receiver field is filled in with the signed-in user's name.
            Assert.Equal("admin", b.Fields()["Tb_ProPerInName"]);
            b.Click("Ibt_Submit", "Tb_ProName", "订书机", "Tb_ProStyle", "大号", "Tb_ProCount", "12", "Tb_ProPrice", "8.5", "Tb_ProPerName", "张三");
            Assert.Contains("alert('操作成功！');", b.Html);
            // A successful save clears the form.
            Assert.Equal("", b.Fields()["Tb_ProName"]);
            Assert.Equal("", b.Fields()["Tb_ProCount"]);
            // ProInTime IS NOT NULL yields 1, showing the page stamps the time itself.
            // ProPerInName comes from the signed-in user, not from the form.
            Assert.Equal("大号|12|8.5|张三|admin|1", Server.Sql("SELECT ProStyle, ProCount, ProPrice, ProPerName, ProPerInName, ProInTime IS NOT NULL FROM ProIn WHERE ProName='订书机'"));
        }

        [Fact]
        public void GoodsOutOfferEachReceivedProductOnce()
        {
            // Two receipts of the same product.
            Server.Sql("INSERT INTO ProIn (ProName, ProCount) VALUES ('胶水', 5); INSERT INTO ProIn (ProName, ProCount) VALUES ('胶水', 6);");
            var b = Browser.SignIn();
            b.Get("ProductOut.aspx");
            // The product dropdown lists 胶水 once, despite the two ProIn rows.
            Assert.Equal(1, b.Count("<option value=\"胶水\">"));
            Assert.Equal("-请选择-", b.Fields()["Dd_ProName"]);
            Assert.Contains("alert('操作成功')", b.Click("Ibt_Submit", "Dd_ProName", "胶水", "Tb_ProCount", "4", "Tb_PersonName", "李四"));
            // The issuer column is filled with the signed-in user.
            Assert.Equal("4|李四|admin|1", Server.Sql("SELECT ProCount, PersonName, ProOutPreName, ProOutTime IS NOT NULL FROM ProOut WHERE ProName='胶水'"));
        }

        [Fact]
        public void StocktakingTotalsAndRecords()
        {
            // stkA: 10 + 5 received and 4 issued. stkB: 7 received and none issued.
            Server.Sql("INSERT INTO ProIn (ProName, ProCount, ProPerName, ProInTime) VALUES ('stkA', 10, 'r1', '2020-03-01 10:00:00');"
                + "INSERT INTO ProIn (ProName, ProCount, ProPerName, ProInTime) VALUES ('stkA', 5, 'r2', '2020-03-03 10:00:00');"
                + "INSERT INTO ProIn (ProName, ProCount, ProPerName, ProInTime) VALUES ('stkB', 7, 'r3', '2020-03-05 10:00:00');"
                + "INSERT INTO ProOut (ProName, ProCount, PersonName, ProOutTime) VALUES ('stkA', 4, 'p1', '2020-03-02 10:00:00');");
            var b = Browser.SignIn();
            b.Get("Stock_taking.aspx");
            // The cells read name, received, issued, remaining: for stkA that is 15, 4 and 15 − 4
            // = 11.
            Assert.Contains("<td>stkA</td><td>15</td><td>4</td><td>11</td>", b.Html);
            Assert.Contains("<td>stkB</td><td>7</td><td>0</td><td>7</td>", b.Html);
            b.Click("Ibt_Submit", "Dd_ProName", "stkB");
            Assert.Contains("<td>stkB</td>", b.Html);
            Assert.DoesNotContain("<td>stkA</td>", b.Html);

            // Changing Dd_Type posts back and switches to receipt records, where the date boxes
            // are enabled.
            b.Event("Dd_Type", "", "Dd_Type", "入库记录");
            Assert.DoesNotContain("disabled", b.Html);
            // 03-01 to 03-04 covers stkA's receipts on the 1st and 3rd but not stkB's on the 5th.
            b.Click("Ibt_Submit", "Dd_ProName", "-请选择-", "Tb_Begin", "2020-03-01", "Tb_End", "2020-03-04");
            Assert.Contains("<td>stkA</td><td>10</td><td>r1</td>", b.Html);
            Assert.Contains("<td>stkA</td><td>5</td><td>r2</td>", b.Html);
            Assert.DoesNotContain("<td>stkB</td>", b.Html);
            b.Click("Ibt_Submit", "Dd_ProName", "stkB", "Tb_Begin", "2020-03-01", "Tb_End", "2020-03-06");
            Assert.Contains("<td>stkB</td><td>7</td><td>r3</td>", b.Html);
            Assert.DoesNotContain("<td>stkA</td>", b.Html);

            b.Event("Dd_Type", "", "Dd_Type", "出库记录");
            b.Click("Ibt_Submit", "Dd_ProName", "-请选择-", "Tb_Begin", "2020-03-01", "Tb_End", "2020-03-04");
            Assert.Contains("<td>stkA</td><td>4</td><td>p1</td>", b.Html);
            // stkB has no issues, so filtering by it hides stkA's issue row.
            b.Click("Ibt_Submit", "Dd_ProName", "stkB", "Tb_Begin", "2020-03-01", "Tb_End", "2020-03-04");
            Assert.DoesNotContain("<td>stkA</td>", b.Html);

            b.Event("Dd_Type", "", "Dd_Type", "库存盘点");
            // In stocktaking mode the date boxes are disabled again.
            Assert.Contains("name=\"Tb_Begin\" disabled=\"disabled\"", b.Html);
        }

        [Fact]
        public void RecordsTakeTypedDatesAsDates()
        {
            Server.Sql("INSERT INTO ProOut (ProName, ProCount, PersonName, ProOutTime) VALUES ('stkC', 3, 'p2', '2021-01-05 10:00:00');");
            var b = Browser.SignIn();
            b.Get("Stock_taking.aspx");
            b.Event("Dd_Type", "", "Dd_Type", "出库记录");
            b.Click("Ibt_Submit", "Dd_ProName", "-请选择-", "Tb_Begin", "2021-01-05", "Tb_End", "2021-01-06");
            // Captures the row's fifth cell as the page renders it, so it can be typed back in as
            // a date below.
            string shown = Regex.Match(b.Html, "<td>stkC</td><td>3</td><td>p2</td><td>[^<]*</td><td>([^<]*)</td>").Groups[1].Value;
            // Slash dates without zero padding, and the displayed value used as both ends, must
            // each still find the record.
            foreach (string[] range in new[] { new[] { "2021/01/05", "2021/1/6" }, new[] { shown, shown } })
            {
                b.Click("Ibt_Submit", "Dd_ProName", "-请选择-", "Tb_Begin", range[0], "Tb_End", range[1]);
                Assert.Contains("<td>stkC</td><td>3</td><td>p2</td>", b.Html);
            }
        }
    }
}
