/*
 * Runs raw SQL against MySQL and maps the first result table onto a list of T by matching column
 * names to property names. GetList and GetDynList differ only in the configuration file that
 * supplies the connection string. Each one opens a connection, fills a DataSet through a
 * MySqlDataAdapter, hands it to DataSetToList and closes the connection. An exception while the
 * query runs makes both return null instead of throwing.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.IO;
using System.Reflection;
using System.Data;
using System;
using System.Xml;


namespace GalviRio.NDBHelper.Base.Helper
{
    public class MysqlDaoHelper
    {

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataSet">The data set.</param>
        /// <param name="tableIndex">Index of the table.</param>
        /// <returns></returns>
        public static List<T> DataSetToList<T>(DataSet dataSet, int tableIndex)
        {

            // A missing DataSet, a DataSet without tables or a negative index gives null, while a
            // table with no rows gives an empty list.
            if (dataSet == null || dataSet.Tables.Count <= 0 || tableIndex < 0)
            {
                return null;
            }
            DataTable dt = dataSet.Tables[tableIndex];
            List<T> modelList = new List<T>();
            int rowsCount = dt.Rows.Count;


            if (rowsCount > 0)
            {
                DataColumnCollection columns = dt.Columns;

                for (int n = 0; n < rowsCount; n++)
                {
                    // T needs a public parameterless constructor, and one new instance is made for
                    // each row.
                    T model = (T)Activator.CreateInstance(typeof(T));
                    PropertyInfo[] pis = model.GetType().GetProperties();
                    for (int i = 0; i < columns.Count; i++)
                    {
                        foreach (PropertyInfo pi in pis)
                        {
                            // ToUpper makes the match case-insensitive, so column "USER_NAME"
                            // fills property "User_Name" but not "UserName"; a column with no
                            // matching property is skipped.
                            if (columns[i].ColumnName.ToUpper().Equals(pi.Name.ToUpper()))
                            {
                                if (dt.Rows[n][i] != System.DBNull.Value)
                                {
                                    // The cell is assigned without conversion, so its runtime type
                                    // must fit the property; a BIGINT column read into an int
                                    // property makes SetValue throw, which GetList turns into
                                    // null.
                                    pi.SetValue(model, dt.Rows[n][i], null);
                                }
                                else
                                {
                                    pi.SetValue(model, null, null);
                                }
                                // The first matching property wins, and the loop moves on to the
                                // next column.
                                break;
                            }

                        }

                    }

                    modelList.Add(model);

                }
            }
            return modelList;
        }


        /// <summary>
        /// Gets the List.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sqlStr">The SQL STR.</param>
        /// <returns></returns>
        public static List<T> GetList<T>(string sqlStr)
        {
            // The connection is opened outside the try, so a failure to open reaches the caller as
            // an exception rather than as null.
            MySqlConnection sqlConn = new MySqlConnection(GetConnectString());
            sqlConn.Open();
            try
            {
                MySqlCommand sqlCmd = new MySqlCommand(sqlStr, sqlConn);
                DataSet dataSet = new DataSet();
                MySqlDataAdapter sqlDataAdapter = new MySqlDataAdapter(sqlCmd);
                sqlDataAdapter.Fill(dataSet);
                // Only the first result set is mapped; a statement that returns no rowset leaves
                // the DataSet with no tables, so null comes back.
                List<T> objList = DataSetToList<T>(dataSet, 0);
              
                return objList;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                
                // Close runs on both success and failure, after the return value has been chosen.
                sqlConn.Close();
            }
        }

        /// <summary>
        /// <para>获取Console进程中Mysql.cfg.xml的连接字符串属性值</para>
        /// </summary>
        /// <returns></returns>
        private static string GetConnectString()
        {
            // The config file is looked up beside the assembly that GetCallingAssembly reports,
            // with its CodeBase URI turned into a local path.
            string rootDic = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            XmlDocument doc = new XmlDocument();
            // With no resolver set, loading does not fetch external resources such as a DTD named
            // in the file.
            doc.XmlResolver = null;
            doc.Load(rootDic + "/MySql.cfg.xml");
            // The expected layout is a root element whose first child holds elements that carry a
            // name attribute; every child there must be an element, because the cast below accepts
            // nothing else.
            XmlNode xNode = doc.DocumentElement.FirstChild;
            XmlElement element;
            foreach (XmlNode xnode in xNode.ChildNodes)
            {
                element = (XmlElement)xnode;
                if (element.GetAttribute("name") == "connection.connection_string")
                {
                    return element.InnerText;
                }
            }
            return null;
        }



        /// <summary>
        /// Gets the List.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sqlStr">The SQL STR.</param>
        /// <returns></returns>
        public static List<T> GetDynList<T>(string sqlStr)
        {
            // Follows the same flow as GetList, but the connection string comes from
            // MySqldyndata.cfg.xml.
            MySqlConnection sqlConn = new MySqlConnection(GetDynConnectString());
            sqlConn.Open();
            try
            {
                MySqlCommand sqlCmd = new MySqlCommand(sqlStr, sqlConn);
                DataSet dataSet = new DataSet();
                MySqlDataAdapter sqlDataAdapter = new MySqlDataAdapter(sqlCmd);
                sqlDataAdapter.Fill(dataSet);
                List<T> objList = DataSetToList<T>(dataSet, 0);

                return objList;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {

                sqlConn.Close();
            }
        }

        /// <summary>
        /// <para>获取Console进程中MySqldyndata.cfg.xml的连接字符串属性值</para>
        /// </summary>
        /// <returns></returns>
        private static string GetDynConnectString()
        {
            string rootDic = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(rootDic + "/MySqldyndata.cfg.xml");
            XmlNode xNode = doc.DocumentElement.FirstChild;
            XmlElement element;
            foreach (XmlNode xnode in xNode.ChildNodes)
            {
                element = (XmlElement)xnode;
                if (element.GetAttribute("name") == "connection.connection_string")
                {
                    return element.InnerText;
                }
            }
            return null;
        }
    }
}
