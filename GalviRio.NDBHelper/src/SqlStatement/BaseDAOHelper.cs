/*
 * Builds MySQL statement text by joining strings and runs it on a MySqlConnection the caller
 * passes in, while also keeping one lazily opened connection of its own. The write helpers
 * (insert, update, delete, create, drop, index) feed ExecuteCommandNonQuery. The Select overloads
 * and IsContainData feed ExecuteCommandReader, which hands back an open reader that the caller
 * must close. GetDBConnection, CanConnected and CreateDB share the cached m_connection, so the
 * connection string has to be set before the first of them runs. MySqlDBCException does not derive
 * from Exception; it is only constructed to turn a numeric error code into a Chinese message.
 */
using System;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using MySql.Data.MySqlClient;
using System.Data;

namespace GalviRio.NDBHelper.SqlStatement
{
    public class BaseDAOHelper
    {
        /// <summary>
        /// Connection cached by GetDBConnection. It is null until the first call, and after that it
        /// is reused and reopened rather than replaced.
        /// </summary>
        private MySqlConnection m_connection;                      
        /// <summary>
        /// Read only when GetDBConnection creates m_connection, so changing it after that point has
        /// no effect on the cached connection.
        /// </summary>
        private string m_connectionString = "";                    
        public static int InsertNumber = 1000;                    
        public BaseDAOHelper()
        {
            // Starts from a built-in default. Call SetConnectString before any method that reaches
            // GetDBConnection if a different server or database is wanted.
            m_connectionString = "Database=aqjc;Data Source=203.0.113.10;charset=utf8;Port=3308;User Id=root;Password=YOUR_PASSWORD;pooling=false;Allow User Variables=True";
        }

         #region 新增方法
         /// <summary>
         /// 设置连接数据库信息
         /// </summary>
         /// <param name="connectSertring"></param>
         public void SetConnectString(String connectSertring)
         {
             m_connectionString = connectSertring;
         }

         /// <summary>
         /// 插入数据
         /// </summary>
         /// <param name="conn"></param>
         /// <param name="tableName"></param>
         /// <param name="columnsStr"></param>
         /// <param name="valueStr"></param>
        public void Insert(MySqlConnection conn,String tableName,String columnsStr,String valueStr)
        {
            // The parts are joined verbatim, so columnsStr and valueStr must carry their own
            // parentheses. For example, tableName "t", columnsStr "(a,b)" and valueStr "(1,2)"
            // give INSERT INTO t (a,b) VALUES (1,2). A list from a Reflection class's
            // GetColumnsString needs the parentheses added, and the values must be in the same
            // order.
            String commandStr = "INSERT INTO " + tableName + " " + columnsStr + " VALUES " + valueStr;
            ExecuteCommandNonQuery(conn, commandStr);
        }

        /// <summary>
        /// 更改表字段值
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tableName"></param>
        /// <param name="upDateStr"></param>
        /// <param name="filterStr"></param>
        public void Update(MySqlConnection conn,String tableName,String upDateStr,String filterStr)
        {
            // filterStr is always written after WHERE, because there is no empty-filter branch as
            // in Delete and Select. upDateStr is the assignment list: "a=1,b=2" with the filter
            // "id=5" gives UPDATE t SET a=1,b=2 WHERE id=5;.
            String commandStr = "UPDATE " + tableName + " SET " + upDateStr + " WHERE " + filterStr + ";";
            ExecuteCommandNonQuery(conn, commandStr);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="filter"></param>
        /// <param name="tableName"></param>
        public void Delete(MySqlConnection conn,String tableName,String filter)
        {
            String commandStr = "DELETE FROM " + tableName + " where " + filter;
            // A null or empty filter drops the WHERE clause, so the statement removes every row of
            // the table.
            if(String.IsNullOrEmpty(filter))
            {
                commandStr = "DELETE FROM "+ tableName;
            }
            ExecuteCommandNonQuery(conn, commandStr);
           
        }

        /// <summary>
        /// 删除数据表
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tableName"></param>
        public void DeleteTable(MySqlConnection conn,String tableName)
        {
            // Removes the table itself, not just its rows. Without IF EXISTS, a missing table
            // makes ExecuteNonQuery throw a MySqlException.
            String commandStr = "drop table " + tableName;
            ExecuteCommandNonQuery(conn, commandStr);
        }

         /// <summary>
         /// 创建数据库
         /// </summary>
         /// <param name="DbName"></param>
        public void CreateDB(String DbName)
        {
            // Runs on the cached connection rather than a passed one, then closes it. m_connection
            // stays set but Closed, so the next GetDBConnection reopens the same object instead of
            // building a new one.
            MySqlConnection conn = GetDBConnection();
            // IF NOT EXISTS turns a repeated call with the same name into a no-op instead of an
            // error.
            String commandStr = "CREATE DATABASE if not exists " + DbName + " DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci;";
            ExecuteCommandNonQuery(conn, commandStr);
            conn.Close();
        }

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tableName"></param>
        /// <param name="columnsStr"></param>
        public void CreateTable(MySqlConnection conn, String tableName, String columnsStr)
        {
            // columnsStr is the parenthesised column definition list. IF NOT EXISTS leaves an
            // existing table, including its columns, unchanged.
            String commandStr = "CREATE TABLE if not exists " + tableName + " " + columnsStr;
            ExecuteCommandNonQuery(conn, commandStr);
        }

        ///<summary>
        ///获取连接错误描述
        ///</summary>
        public string GetMySQLConnectErrorMsg(int errorCode)
        {
            // The object is built only for its message. A code that has no case in
            // GetErrorMessageFromCode returns an empty string.
            MySqlDBCException exc = new MySqlDBCException(errorCode);
            return exc.ErrorMsg;
        }

        /// <summary>
        /// 获取数据库连接状态
        /// </summary>
        /// <returns></returns>
        public bool CanConnected(ref int errorCode)
        {
            bool isOK = false;
            try
            {
                // Success means GetDBConnection opened or reused m_connection without throwing.
                // The connection stays open afterwards.
                GetDBConnection();
                isOK = true;
                // Success reports 0. Passing that 0 to GetMySQLConnectErrorMsg yields an empty
                // string, because the switch only has a case for -1.
                errorCode = 0;
            }
            catch (MySqlException exc)
            {
                // Only MySqlException is caught. Any other exception escapes, and errorCode then
                // keeps its incoming value.
                errorCode = exc.ErrorCode;
            }
            return isOK;
        }

        /// <summary>
        /// 获取数据库链接
        /// </summary>
        public MySqlConnection GetDBConnection()
        {
            // A cached connection found Closed is reopened in place. A connection in any other
            // state, such as Open, is returned as it is.
            if (m_connection != null && m_connection.State == ConnectionState.Closed)
            {
                m_connection.Open();
            }
            // On the first call, builds the connection from m_connectionString and opens it. If
            // Open throws, m_connection is already assigned but closed, so the next call retries
            // Open on that same object.
            if (m_connection == null)
            {
                m_connection = new MySqlConnection(m_connectionString);
                m_connection.Open();
            }
            return m_connection;
        }

        /// <summary>
        /// 创建表的索引
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="indexName"></param>
        /// <param name="tableName"></param>
        /// <param name="columnsStr"></param>
        public void CreateTableIndex(MySqlConnection conn, String indexName, String tableName, String columnsStr)
        {
            // columnsStr is appended after the table name with one space between them, so it must
            // carry its own parentheses, for example "(ACP_LineCode)".
            String commandStr = "CREATE INDEX if not exists " + indexName + " on " + tableName + " " + columnsStr;
            ExecuteCommandNonQuery(conn, commandStr);
        }
         #endregion

        #region 查询记录
        /// <summary>
        /// 核心筛选方法
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sqlSelectCase"></param>
        /// <returns></returns>
        public MySqlDataReader Select(MySqlConnection conn,String sqlSelectCase)
        {
            // Runs a complete statement built by the caller. The returned reader is open and
            // occupies conn until it is closed.
            return ExecuteCommandReader(conn,sqlSelectCase);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tableName"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public MySqlDataReader Select(MySqlConnection conn,String tableName,String filter)
        {
            // A null or empty filter selects all rows. Otherwise the filter is raw SQL placed
            // after WHERE.
            String commandStr = "select * from " + tableName+ " where " + filter;
            if (String.IsNullOrEmpty(filter))
            {
                commandStr = "select * from " + tableName ;
            }
            return ExecuteCommandReader(conn,commandStr);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tableName"></param>
        /// <param name="filter"></param>
        /// <param name="startIndex"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public MySqlDataReader Select(MySqlConnection conn, String tableName, String filter, int startIndex, int size)
        {
            // LIMIT takes the offset first, then the count. startIndex 20 with size 10 returns the
            // 21st through 30th rows in the server's order, since no ORDER BY is added.
            String commandStr = "select * from " + tableName + " where " + filter + " limit " + startIndex + " , " + size;
            if (String.IsNullOrEmpty(filter))
            {
                commandStr = "select * from " + tableName + " limit " + startIndex + " , " + size;
            }
            return ExecuteCommandReader(conn, commandStr);
        }
        #endregion
        #region 执行查询
        /// <summary>
        /// 执行查询命令
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="commandStr"></param>
        /// <returns></returns>
        public MySqlDataReader ExecuteCommandReader(MySqlConnection conn,String commandStr)
        {
            // The command is disposed on return while the reader goes to the caller, who must
            // close it. A MySQL connection allows one open reader at a time, so further commands
            // on conn fail until then.
            using (MySqlCommand mySqlCommand = conn.CreateCommand())
            {
                mySqlCommand.CommandText = commandStr;
                return mySqlCommand.ExecuteReader();
            }
         
        }
         /// <summary>
         /// 执行命令
         /// </summary>
         /// <param name="conn"></param>
         /// <param name="commandStr"></param>
        public void ExecuteCommandNonQuery(MySqlConnection conn,String commandStr)
        {
            // Disposes the command after running it. The affected-row count returned by
            // ExecuteNonQuery is discarded.
            using (MySqlCommand mySqlCommand = conn.CreateCommand())
            {
                mySqlCommand.CommandText = commandStr;
                mySqlCommand.ExecuteNonQuery();
            }
            
        }

        /// <summary>
        /// 判断当前表中是否包含符合条件的数据
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tableName"></param>
        /// <param name="colunm"></param>
        /// <param name="filterId"></param>
        /// <returns></returns>
        public Boolean IsContainData(MySqlConnection conn, String tableName, String colunm, String filterId)
        {
            Boolean isContain = false;
            try
            {
                MySqlDataReader reader;
                // The value is escaped, wrapped in single quotes, and null becomes empty. For
                // example, colunm "ACP_ID" with filterId "7" gives ACP_ID='7', which then goes
                // through the filtered Select overload.
                String filterStr = colunm + "='" + MySqlHelper.EscapeString(filterId ?? "") + "'";
                reader = Select(conn, tableName, filterStr);

                // One row is enough to answer. The reader is closed right afterwards so that conn
                // is free for the next command.
                if (reader.Read())
                {
                    isContain = true;
                }
                reader.Close();
            }
            catch (Exception exc)
            {
                //异常处理
                throw exc;
            }
            return isContain;
        }
        #endregion
    }

    /// <summary>
    /// Holds an error code and its message, both fixed in the constructor and read-only afterwards.
    /// </summary>
    public class MySqlDBCException
    {
        int m_errorCode;                                  //异常信息码
        String m_errorMsg;                                //异常信息

        private const int CONNECT_OK = -1;                                      //成功状态
        private const int CONNECT_LOCK = 1027;                                  //连接被加锁
        private const int CONNECT_MOST = 1040;                                  //连接数超过最大连接数
        private const int CONNECT_MEMORYERROR = 1041;                           //机内分配内存
        private const int CONNECT_UNKNOWNHOST = 1042;                           //未知主机名
        private const int CONNECT_PERMISSIONDENIED = 1044;                      //当前用户没有访问指定数据的权限
        private const int CONNECT_ACCESSISDENIED = 1045;                        //用户名或密码不正确
        private const int CONNECT_DUPLICATECOLUMN = 1060;                       //列名重复
        private const int CONNECT_TOOLONGSTRING = 1162;                         //超出允许最大字符串长度
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="errorCode"></param>
        public MySqlDBCException(int errorCode)
        {
            m_errorCode = errorCode;
            // The message is resolved once here; ErrorMsg only returns the stored text.
            m_errorMsg = GetErrorMessageFromCode(errorCode);
        }

        /// <summary>
        /// 获取异常信息码
        /// </summary>
        /// <returns></returns>
        public int ErrorCode
        {
            get { return m_errorCode; }
        }

        /// <summary>
        /// 获取异常信息
        /// </summary>
        /// <returns></returns>
        public string ErrorMsg
        {
            get { return m_errorMsg; }
        }

        /// <summary>
        /// 依据异常信息码获得异常信息
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private string GetErrorMessageFromCode(int errorCode)
        {
            string errorMsg = String.Empty;
            // The switch matches literal codes. Any code without a case, including the 0 that
            // CanConnected reports on success, leaves the message as String.Empty.
            switch (errorCode)
            {
                case -1: errorMsg = "连接成功";
                    break;
                case 1027: errorMsg = "数据库由于被锁定，导致修改失败！";
                    break;
                case 1040: errorMsg = "连接数过多，导致连接失败！";
                    break;
                case 1042: errorMsg = "无法获得配置的地址给出的主机名！，请确保网络连接正常，数据库已经安装和启动，配置地址正确";
                    break;
                case 1044: errorMsg = "当前访问数据库的用户被拒绝，请确保该用户据有访问数据库的权限";
                    break;
                case 1045: errorMsg = "用户名或密码不正确，导致访问数据库失败";
                    break;
                case 1060: errorMsg = "表中列名存在重复导致失败";
                    break;
                case 1162: errorMsg = "上传的数据内容超出允许的最大值，可以通过配置max_allowed_packet实现更大内容上传";
                    break;
            }
            return errorMsg;
        }
    }
}
