using System.Data.SqlClient;

namespace VEGA_PRESTA_SERVİCE
{
    class sqlConn
    {
        /// <summary>
        /// Returns an already open connection, so the caller must close or dispose it.
        /// </summary>
        public SqlConnection baglanti(string bgln)
        {
            SqlConnection connection = new SqlConnection(bgln);
            connection.Open();
            return connection;
        }
    }
}
