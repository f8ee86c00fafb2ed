/*
 * Runs every database call of the business layer through one provider factory chosen by the
 * ComResPro connection string. Open gives a fresh open connection, and Command builds a statement
 * whose positional values become @p0, @p1 and so on. Execute and Query wrap both in using blocks,
 * so the connection closes after each call. The object helpers turn a class's public properties
 * into column lists by reflection, and ToObjects maps result rows back onto string properties.
 * Table names, column lists and WHERE conditions are joined into the SQL as text; only the values
 * passed alongside travel as parameters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;

namespace BLL
{
    /// <summary>
    /// 通用数据操作类：连接串与提供程序取自 Web.config 的 ComResPro，所有命令与参数都由其工厂创建。
    /// 写操作返回 0 表示成功，语句失败时返回 1。
    /// </summary>
    public class BaseBLL
    {
        /// <summary>
        /// Static initializers run in textual order, so Setting is read before Factory needs its
        /// ProviderName. Both are read once, when the class is first used.
        /// </summary>
        static readonly ConnectionStringSettings Setting = ConfigurationManager.ConnectionStrings["ComResPro"];
        protected static readonly DbProviderFactory Factory = DbProviderFactories.GetFactory(Setting.ProviderName);

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must dispose it, as
        /// every method here does with using.
        /// </summary>
        protected DbConnection Open()
        {
            DbConnection con = Factory.CreateConnection();
            con.ConnectionString = Setting.ConnectionString;
            con.Open();
            return con;
        }

        //创建命令，values 依次作为 @p0、@p1 ... 的值
        protected DbCommand Command(DbConnection con, string sql, params object[] values)
        {
            DbCommand cmd = Factory.CreateCommand();
            cmd.Connection = con;
            cmd.CommandText = sql;
            // Positions map straight to names: Command(con, sql, "a", 5) adds @p0 = "a" and @p1 =
            // 5, so the SQL must use exactly these names, in any order.
            for (int i = 0; i < values.Length; i++)
            {
                AddParameter(cmd, "@p" + i, values[i]);
            }
            return cmd;
        }

        protected void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter p = Factory.CreateParameter();
            p.ParameterName = name;
            // A C# null is stored as DBNull.Value so that the statement receives SQL NULL.
            p.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }

        //执行写操作：成功返回 0，失败返回 1
        protected int Execute(string sql, params object[] values)
        {
            // Open is inside the try, so a DbException while connecting also yields 1; exceptions
            // of any other type still reach the caller.
            try
            {
                using (DbConnection con = Open())
                using (DbCommand cmd = Command(con, sql, values))
                {
                    // The affected row count is discarded, so an UPDATE or DELETE that matches no
                    // row still returns 0.
                    cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (DbException)
            {
                return 1;
            }
        }

        protected DataTable Query(string sql, params object[] values)
        {
            using (DbConnection con = Open())
            using (DbCommand cmd = Command(con, sql, values))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                // Load reads the whole result before the using blocks close the reader and the
                // connection, so the table stays usable afterwards. Unlike Execute, this method
                // catches no failures.
                DataTable dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
        }

        /// <summary>
        /// 登录验证：以 @username、@password 执行 sql，返回其标量值
        /// </summary>
        public int CheckLogin(string sql, string userName, string password)
        {
            // No positional values are given here; the sql must refer to @username and @password,
            // which are added below. A query that returns no row gives a null scalar, which
            // Convert.ToInt32 turns into 0.
            using (DbConnection con = Open())
            using (DbCommand cmd = Command(con, sql))
            {
                AddParameter(cmd, "@username", userName);
                AddParameter(cmd, "@password", password);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// 创建类型 t 的对象，字典的每个键对应同名属性
        /// </summary>
        public object CreateObject(Type t, Dictionary<string, string> d)
        {
            // Each key must name a public property of t that accepts a string, since the
            // dictionary values are assigned as they are.
            object o = Activator.CreateInstance(t);
            foreach (KeyValuePair<string, string> kv in d)
            {
                t.GetProperty(kv.Key).SetValue(o, kv.Value, null);
            }
            return o;
        }

        //对象中不为空的属性
        List<KeyValuePair<string, object>> Values(object o)
        {
            // SaveObject and UpdateObject read this list once, so each column stays paired with
            // its value. Properties holding null are left out, so they are neither inserted nor
            // overwritten.
            List<KeyValuePair<string, object>> lst = new List<KeyValuePair<string, object>>();
            foreach (PropertyInfo p in o.GetType().GetProperties())
            {
                object v = p.GetValue(o, null);
                if (v != null)
                {
                    lst.Add(new KeyValuePair<string, object>(p.Name, v));
                }
            }
            return lst;
        }

        /// <summary>
        /// 插入对象中不为空的属性，ID 由数据库生成
        /// </summary>
        public int SaveObject(object o, string table)
        {
            List<KeyValuePair<string, object>> lst = Values(o);
            StringBuilder cols = new StringBuilder();
            StringBuilder pars = new StringBuilder();
            object[] values = new object[lst.Count];
            for (int i = 0; i < lst.Count; i++)
            {
                // With Name = "a", Age = null and Part = "b", this builds ([Name],[Part]) VALUES
                // (@p0,@p1) with the values {"a", "b"}. The brackets quote each column name.
                cols.Append(i == 0 ? "" : ",").Append("[" + lst[i].Key + "]");
                pars.Append(i == 0 ? "" : ",").Append("@p" + i);
                values[i] = lst[i].Value;
            }
            return Execute("INSERT INTO " + table + " (" + cols + ") VALUES (" + pars + ")", values);
        }

        /// <summary>
        /// 以对象中不为空的属性更新满足条件的记录
        /// </summary>
        public int UpdateObject(object o, string table, string condition)
        {
            List<KeyValuePair<string, object>> lst = Values(o);
            StringBuilder set = new StringBuilder();
            object[] values = new object[lst.Count];
            for (int i = 0; i < lst.Count; i++)
            {
                // Builds text such as [Name]=@p0,[Part]=@p1. The condition is appended as text and
                // gets no values of its own, so it can't use further parameters.
                set.Append(i == 0 ? "" : ",").Append("[" + lst[i].Key + "]=@p" + i);
                values[i] = lst[i].Value;
            }
            return Execute("UPDATE " + table + " SET " + set + " WHERE " + condition, values);
        }

        public int DeleteObject(string table, string condition)
        {
            return Execute("DELETE FROM " + table + " WHERE " + condition);
        }

        //每行生成一个 t 对象，列值以文本写入同名属性，没有同名属性的列跳过
        List<object> ToObjects(Type t, DataTable dt)
        {
            List<object> lst = new List<object>();
            foreach (DataRow dr in dt.Rows)
            {
                object o = Activator.CreateInstance(t);
                foreach (DataColumn dc in dt.Columns)
                {
                    // The lookup ignores case, so a column named username fills a property named
                    // UserName. Every value is written as its ToString text, so matching
                    // properties must be of type string.
                    PropertyInfo p = t.GetProperty(dc.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (p != null)
                    {
                        p.SetValue(o, dr[dc] == DBNull.Value ? null : dr[dc].ToString(), null);
                    }
                }
                lst.Add(o);
            }
            return lst;
        }

        //values 依次作为条件中 @p0、@p1 ... 的值
        public List<object> SelectObject(Type t, string table, string columns, string condition, params object[] values)
        {
            // columns and condition are spliced in as written, and values fill @p0, @p1 ... inside
            // the condition.
            return ToObjects(t, Query("SELECT " + columns + " FROM " + table + " WHERE " + condition, values));
        }

        /// <summary>
        /// 分页查询：按 order 排序后第 pageIndex 页（从 1 开始），每页 pageSize 条
        /// </summary>
        public List<object> SelectObjectByPage(Type t, string table, string columns, string condition, int pageIndex, int pageSize, string pk, string order)
        {
            string sql = "SELECT * FROM (SELECT " + columns + ", ROW_NUMBER() OVER (ORDER BY " + order + ") AS RowNumber FROM " + table
                + " WHERE " + condition + ") AS T WHERE RowNumber BETWEEN @p0 AND @p1";
            // Page 3 with a page size of 10 asks for RowNumber 21 to 30, numbered over the
            // filtered rows sorted by order. The RowNumber column also comes back and is mapped if
            // t has such a property.
            return ToObjects(t, Query(sql, (pageIndex - 1) * pageSize + 1, pageIndex * pageSize));
        }

        /// <summary>
        /// 满足条件的记录按每页 pageSize 条计算的总页数
        /// </summary>
        public int SelPageCount(string table, string condition, int pageSize)
        {
            int count = Convert.ToInt32(Query("SELECT COUNT(*) FROM " + table + " WHERE " + condition).Rows[0][0]);
            // Ceiling division: 25 rows at 10 per page give (25 + 9) / 10 = 3, no rows give 0, and
            // a pageSize of 0 throws DivideByZeroException.
            return (count + pageSize - 1) / pageSize;
        }

        /// <summary>
        /// 同意离职：申请状态改为“同意离职”并删除该用户，两者在同一事务中完成
        /// </summary>
        public int AuditUserLeave(int id, int userId)
        {
            using (DbConnection con = Open())
            using (DbTransaction tran = con.BeginTransaction())
            {
                try
                {
                    DbCommand cmd = Command(con, "UPDATE UserLeave SET Applicationstate=@p0 WHERE ID=@p1", "同意离职", id);
                    // Each command must be bound to the transaction explicitly. The update runs
                    // first. If either statement throws a DbException, Rollback undoes both, so
                    // the request is never marked approved while the user remains, nor the
                    // reverse.
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                    cmd = Command(con, "DELETE FROM Users WHERE ID=@p0", userId);
                    cmd.Transaction = tran;
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                    return 0;
                }
                catch (DbException)
                {
                    tran.Rollback();
                    return 1;
                }
            }
        }
    }
}
