/*
 * Script-callable web service for name lookups. Each method turns the typed prefix into a LIKE
 * query run through UserBll.gettable. The matching values, from Users.UserName or mail.Recipients,
 * come back as a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using BLL;
using System.Data;

namespace ComResProSystem
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]

    public class FindUser : System.Web.Services.WebService
    {
        UserBll bll = new UserBll();
        [WebMethod]
        public List<string> Users(string prefixText, int count)
        {
            List<string> lst = new List<string>();
            // A null prefix becomes empty, and single quotes are doubled so they stay inside the
            // literal. For example, the prefix li gives LIKE 'li%', and TOP 10 caps the result at
            // ten names.
            string strSql = "SELECT  TOP 10  UserName FROM Users WHERE UserName LIKE '" + (prefixText ?? "").Replace("'", "''") + "%'";
            DataTable dt = bll.gettable(strSql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are copied in the order the query returns them.
                lst.Add(dt.Rows[i]["UserName"].ToString());
            }
            return lst;
        }
        [WebMethod]
        public List<string> Recipients(string prefixText, int count)
        {
            List<string> lst = new List<string>();
            // Uses the same query shape as Users, against the Recipients column of the mail table.
            string strSql = "SELECT  TOP 10  Recipients FROM mail WHERE Recipients LIKE '" + (prefixText ?? "").Replace("'", "''") + "%'";
            DataTable dt = bll.gettable(strSql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lst.Add(dt.Rows[i]["Recipients"].ToString());
            }
            return lst;
        }
    }
}
