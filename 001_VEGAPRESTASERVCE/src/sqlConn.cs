/*
 * Opens SQL Server connections and builds the text of a stock-balance query. The query comes back
 * as a string with an @p1 placeholder, so the caller binds @p1 and runs it on a connection from
 * baglanti.
 */
using System.Data.SqlClient;

namespace VEGA_PRESTA_SERVİCE
{
    class sqlConn
    {
        /// <summary>
        /// The connection is returned already open, and the caller owns it and must close it; if
        /// Open throws, nothing is returned.
        /// </summary>
        public SqlConnection baglanti(string bgln)
        {
            SqlConnection connection = new SqlConnection(bgln);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// The remaining quantity (KalanMiktar, "7,50" style) of the active stock item whose code is
        /// @p1; sorgu names the stock-movement source joined as SH. The service and VALTALIN send it.
        /// </summary>
        public static string kalanStokSorgu(string sorgu)
        {
            // Movements are summed as GIREN minus CIKAN, with nulls as zero, so a stock with no
            // movement rows gives 0,00. For example, GIREN 10 and CIKAN 2.5 give 7.50, which
            // becomes "7,50". Only rows with IND of at least 100 and STATUS 1 or null qualify.
            string kalanStokSorgu = "SELECT\r\n                                                TBLSTOKLAR.IND,\r\n                                                TBLSTOKLAR.STOKKODU,\r\n                                                REPLACE(CAST(ISNULL(SUM(ISNULL(SH.GIREN,0)-ISNULL(SH.CIKAN,0)),0) as DECIMAL(18,2)), '.', ',') AS 'KalanMiktar'\r\n                                                FROM F0101TBLSTOKLAR AS TBLSTOKLAR\r\n                                                LEFT JOIN " + sorgu + " AS SH ON SH.STOKNO=TBLSTOKLAR.IND\r\n                                                WHERE  TBLSTOKLAR.IND>=100 AND (TBLSTOKLAR.STATUS = 1 OR TBLSTOKLAR.STATUS IS NULL ) AND TBLSTOKLAR.STOKKODU = @p1\r\n                                                GROUP BY\r\n                                                TBLSTOKLAR.IND,\r\n                                                TBLSTOKLAR.STOKKODU,\r\n                                                TBLSTOKLAR.KALAN\r\n                                                ORDER BY TBLSTOKLAR.IND";
            return kalanStokSorgu;
        }
    }
}
