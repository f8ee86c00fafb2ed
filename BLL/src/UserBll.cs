/*
 * Gives pages direct SQL access through BaseBLL's protected helpers. It returns any query as a
 * DataTable, builds an UPDATE from SET and WHERE text, and builds a stock report.
 */
using System.Data;

namespace BLL
{
    /// <summary>
    /// 人事与库房的数据操作类
    /// </summary>
    public class UserBll : BaseBLL
    {
        public DataTable gettable(string sql)
        {
            return Query(sql);
        }

        public int update(string table, string set, string condition, params object[] values)
        {
            return Execute("UPDATE " + table + " SET " + set + " WHERE " + condition, values);
        }

        /// <summary>
        /// 库存盘点：每种产品的入库数量、出库数量（没有出库为 0）与库存数量，条件同时用于入库与出库表
        /// </summary>
        public DataTable Stocktaking(string condition)
        {
            // The join starts from ProIn, so a product with outgoing rows but no incoming rows is
            // not listed. A product with 10 in and 3 out gives 10, 3, 7.
            return Query("SELECT i.ProName AS [产品名称], i.Total AS [入库数量], COALESCE(o.Total, 0) AS [出库数量], i.Total - COALESCE(o.Total, 0) AS [库存数量]"
                + " FROM (SELECT ProName, SUM(ProCount) AS Total FROM ProIn WHERE " + condition + " GROUP BY ProName) AS i"
                + " LEFT JOIN (SELECT ProName, SUM(ProCount) AS Total FROM ProOut WHERE " + condition + " GROUP BY ProName) AS o ON i.ProName = o.ProName");
        }
    }
}
