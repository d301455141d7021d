/*
 * Provides the data-access and helper routines for a Windows Forms invoicing program. Most methods
 * call DBOpen, which puts a new OleDbConnection to the Jet database beside the executable into the
 * shared DBConnection field; they then run one command or reader and call DBClose. Because every
 * DBOpen replaces that field, a method that calls another database method has to do so before its
 * own DBOpen or after its DBClose. The same class imports tables from another .mdb file, reads
 * version and registration rows from a remote SQL Server, fills grids and combo boxes, and builds
 * machine codes, registration codes and tax-control codes from MD5 hex strings. Lookups return
 * string arrays whose slots follow the order of the columns in each SELECT, and slots stay null or
 * hold a default when no row matches.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;
using System.Security.Cryptography;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using ThoughtWorks.QRCode;

namespace Insurance
{
    /// <summary>
    /// Stateful helper: the two public fields below are the only shared state, and every database
    /// method uses them. Methods that open the local database are not reentrant against each other
    /// while a connection is open.
    /// </summary>
    class CUntily
    {
        /// <summary>
        /// Empty until the first DBOpen, which rebuilds it on every call. Assigning it by hand has
        /// no lasting effect, because the next DBOpen overwrites it.
        /// </summary>
        public string STRINGCONNECTION = "";//定义数据库连接
        /// <summary>
        /// Null until the first DBOpen. Each DBOpen stores a fresh connection here, and DBClose
        /// closes whatever connection the field holds at that moment, so every DBOpen must be
        /// followed by its DBClose before another DBOpen.
        /// </summary>
        public OleDbConnection DBConnection;//定义数据库连接

        #region 导入基础数据库
        /// <summary>
        /// 加载基础表
        /// </summary>
        /// <param name="FilePath">源数据文件</param>
        /// <param name="TableName">表名称</param>
        /// <param name="DefaultValue">默认属性</param>
        public void InputData(string FilePath, string TableName, string[] DefaultValue)
        {
            // Flow: read the whole source table from the other file, empty the local table of the
            // same name, copy each source row across by matching column names, fill unmatched
            // columns from DefaultValue, then save everything in one batch.
            DataSet SourceData = new DataSet();

            // If the source file cannot be read, the method returns quietly, and the local
            // database is neither opened nor changed.
            try
            {
                SourceData = GetSourceDataSet(FilePath, TableName);
            }
            catch
            {
                return;
            }

            //打开数据库
            DBOpen();
            // The table is emptied and refilled in one transaction, so a row that fails leaves the
            // table as it was. The command builder's commands take the select command's transaction.
            OleDbTransaction tran = DBConnection.BeginTransaction();
            try
            {
                //清空指定的表
                OleDbCommand destitnationclearCommand = new OleDbCommand("delete * from " + TableName, DBConnection);
                // With OLE DB, a command run on a connection that has a pending local transaction
                // must have its Transaction set, or the command throws. This is why both commands
                // are given the transaction.
                destitnationclearCommand.Transaction = tran;
                destitnationclearCommand.ExecuteNonQuery();

                // The table has just been emptied inside the same transaction, so Fill brings back
                // its column layout and no rows. Every row added below is then sent as an insert.
                OleDbDataAdapter destinationAdapter = new OleDbDataAdapter("select * from " + TableName, DBConnection);
                destinationAdapter.SelectCommand.Transaction = tran;
                // The builder makes the INSERT command that destinationAdapter.Update uses for
                // each added row. It takes that command from the SELECT text, so TableName must be
                // a single table.
                OleDbCommandBuilder cb = new OleDbCommandBuilder(destinationAdapter);


                DataSet destData = new DataSet();
                destinationAdapter.Fill(destData, TableName);

                //导入数据
                foreach (DataRow r in SourceData.Tables[0].Rows)
                {
                    // NewRow gives a row shaped like the local table. Columns that are never
                    // assigned below keep the row's starting value.
                    DataRow rw = destData.Tables[TableName].NewRow();

                    int i = 0;
                    // i is the position of the destination column, not a count of missing columns.
                    // For local columns A, B, C where the source has only A and C, B takes
                    // DefaultValue[1]. With a one-element DefaultValue, B is left unset.
                    foreach (DataColumn c in destData.Tables[0].Columns)
                    {
                        //如果源表中包含指定的列，则进行复制
                        if (SourceData.Tables[0].Columns.Contains(c.ColumnName))
                            rw[c.ColumnName] = r[c.ColumnName];
                        else//否则，设置为默认值
                        {
                            // A null DefaultValue, or one shorter than the column position, leaves
                            // the column unset rather than throwing.
                            if (DefaultValue != null && i < DefaultValue.Length)
                                rw[c.ColumnName] = DefaultValue[i];
                        }

                        //特殊情况，对于用户表如果包含Power属性，则直接复制Power属性
                        if (TableName == "Users" && SourceData.Tables[0].Columns.Contains("Power"))
                        {
                            if (c.ColumnName == "Power")
                            {
                                rw["Power"] = r["Power"];
                            }
                        }
                        // i advances for every destination column, copied ones included, so it
                        // stays equal to the column's position.
                        i++;
                    }

                    destData.Tables[TableName].Rows.Add(rw);
                }

                // Update inserts the rows one at a time inside the transaction. Any failed insert
                // throws into the catch below, before the commit.
                destinationAdapter.Update(destData, TableName);
                tran.Commit();
            }
            catch
            {
                // The rollback brings back the rows removed by the delete. The rethrow hands the
                // original error to the caller, and finally closes the connection on both paths.
                tran.Rollback();
                throw;
            }
            finally
            {
                DBClose();
            }
        }


        /// <summary>
        /// 读取数据到DataSet对象
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public DataSet GetSourceDataSet(string FileName, string SourceTable)
        {
            // Opens the named file with the Jet 4.0 provider, using the database password given in
            // the connection string. The file must be an .mdb that this provider can read.
            string strconnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection dbconnection = new OleDbConnection(strconnection);
            dbconnection.Open();
            DataSet sourceData = new DataSet();
            try
            {
                // The table name goes straight into the SQL text. Fill stores the rows under that
                // name, and it is the only table, so callers reach it as Tables[0].
                OleDbDataAdapter sa = new OleDbDataAdapter("select * from " + SourceTable, dbconnection);
                sa.Fill(sourceData, SourceTable);
            }
            catch (OleDbException e)
            {
                dbconnection.Close();
                // Only OleDbException is caught. It is passed on as a plain Exception carrying
                // just the message text, after the connection is closed.
                throw new Exception(e.Message);
            }

            dbconnection.Close();

            // The DataSet is disconnected, so its rows stay usable after the connection is closed.
            return sourceData;
        }
        #endregion

        #region 旧版数据库读取
        /// <summary>
        /// 获取满足特定条件的记录数
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="tablename">表名</param>
        /// <returns>记录数</returns>
        public int GetOldRecordCount(string FileName, string condition, string tablename)
        {

            // Counts rows in a table of another .mdb file. It follows the same rules as
            // GetRecordCount but opens its own connection and takes no parameters.
            string strconnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection dbconnection = new OleDbConnection(strconnection);
            dbconnection.Open();
            string thests = "";

            // The literal "no" and a blank condition both mean no WHERE clause. A null condition
            // fails at Trim.
            if (condition == "no" || condition.Trim() == "")
                thests = "Select count(*) from " + tablename;
            else
                thests = "select count(*) from " + tablename + " where " + condition;

            OleDbCommand thecmd = new OleDbCommand(thests, dbconnection);
            OleDbDataReader therea = thecmd.ExecuteReader();
            int thecounts = 0;
            // count(*) returns exactly one row, so the loop body runs once. Jet returns the count
            // as a 32-bit integer, which GetInt32 expects.
            while (therea.Read())
            {
                thecounts = therea.GetInt32(0);
            }
            therea.Close();
            dbconnection.Close();

            return thecounts;
        }

        /// <summary>
        /// 读取数据到DataSet对象
        /// </summary>
        /// <param name="FileName">文件名</param>
        /// <returns>旧数据集</returns>
        public DataSet GetOldSourceDataSet(string FileName)
        {

            // Reads every old-format invoice together with its content row, from a file given by
            // path.
            string strconnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            OleDbConnection dbconnection = new OleDbConnection(strconnection);
            dbconnection.Open();
            DataSet sourceData = new DataSet();
            try
            {
                // The left join keeps invoices that have no InvoiceContent row, with the b.*
                // columns set to DBNull. Column names are kept as written so InputOldData can
                // match them to local columns by name.
                string ss = "select a.InvoiceId,a.InvoiceDaiMa,a.InvoiceNumber,a.InDate,a.InUserName,a.OutDate,a.OutUserName,a.InvoiceState,a.NoDate,a.NoUserName,b.KaiPiaoDate,b.JiDaDaiMa,b.ShuiKongMa,b.BuyDepartment,b.BuyAddress,b.BuyCardCode,b.BuyTel,b.MailDepartment,b.MailAddress,b.MailCardCode,b.MailTel,b.CarPai,b.CarDengJi,b.CarKind,b.CarShiBie,b.CarFactory,b.CarManager,b.FuKuanJinE,b.PaiMaiDepartment,b.PaiMaiAddress,b.PaiMaiNaShuiRenNumber,b.PaiMaiBank,b.PaiMaiBankTel,b.ShiChang,b.ShiChangNaShuiRenNumber,b.ShiChangAddress,b.ShiChangBank,b.ShiChangBankTel,b.BeiZhu,b.QianZhang,b.JingShouRen from invoice a left join InvoiceContent b on a.InvoiceId=b.InvoiceId";

                OleDbDataAdapter sa = new OleDbDataAdapter(ss, dbconnection);
                // Without a table name, Fill stores the result under the default name.
                // InputOldData reaches it only through Tables[0].
                sa.Fill(sourceData);
            }
            catch (OleDbException e)
            {
                // Errors from the provider reach InputOldData as a plain Exception, which that
                // method catches and answers by returning.
                throw new Exception(e.Message);
            }

            dbconnection.Close();

            return sourceData;
        }

        public void InputOldData(string FilePath, string TableName)
        {
            // Same copy flow as InputData but without a transaction and without defaults. Columns
            // are matched by name only, and the two LingPiaoRen fields are blanked afterwards.
            DataSet SourceData = new DataSet();

            try
            {
                SourceData = GetOldSourceDataSet(FilePath);
            }
            catch
            {
                // An unreadable source ends the import before the local database is touched.
                return;
            }

            //打开数据库
            DBOpen();
            //清空指定的表
            OleDbCommand destitnationclearCommand = new OleDbCommand("delete * from " + TableName, DBConnection);
            // The delete runs outside any transaction, so it has taken effect before the first row
            // is copied.
            destitnationclearCommand.ExecuteNonQuery();

            // The table has just been emptied, so Fill returns only the schema, and every copied
            // row becomes an insert through the builder's command.
            OleDbDataAdapter destinationAdapter = new OleDbDataAdapter("select * from " + TableName, DBConnection);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(destinationAdapter);


            DataSet destData = new DataSet();
            destinationAdapter.Fill(destData, TableName);

            //导入数据
            foreach (DataRow r in SourceData.Tables[0].Rows)
            {
                DataRow rw = destData.Tables[TableName].NewRow();

                foreach (DataColumn c in destData.Tables[0].Columns)
                {
                    //如果源表中包含指定的列，则进行复制
                    if (SourceData.Tables[0].Columns.Contains(c.ColumnName))
                        rw[c.ColumnName] = r[c.ColumnName];
                }

                // The source query never selects these two columns, so each imported row sets them
                // to empty strings. The destination table must contain both columns, or the
                // indexer throws. GetNoUsedFaPiaoID matches an empty LingPiaoRen when called with
                // "" or null, because AddParameter turns null into "".
                rw["LingPiaoRen"] = "";
                rw["LingPiaoRenName"] = "";

                destData.Tables[TableName].Rows.Add(rw);
            }

            // Rows are saved one insert at a time. A failure here throws before DBClose runs.
            destinationAdapter.Update(destData, TableName);

            DBClose();
        }




        #endregion

        #region 远程数据库连接
        /// <summary>
        /// 获取最新的版本信息
        /// </summary>
        /// <returns>版本信息</returns>
        public string[] GetVersion()
        {
            // Uses a SQL Server login held in the connection string, separate from the local Jet
            // database and from DBConnection.
            string DBCONNECTION = "Data Source=db.vendor.example;Initial Catalog=YOUR_DATABASE;User ID=YOUR_USER_ID;Password=YOUR_PASSWORD";
            SqlConnection sqlconnection = new SqlConnection(DBCONNECTION);
            sqlconnection.Open();
            // Filters by a fixed product name. Only the first returned row is read, and no ORDER
            // BY picks which one that is.
            string login = "select Version,News from Manage_Version_News where ProductName='二手车销售统一发票单机版'";
           
            SqlCommand sqlcomm = new SqlCommand(login, sqlconnection);
            SqlDataReader reader = sqlcomm.ExecuteReader();
            // When no row matches, the caller gets version "0" and empty news text.
            string[] theversions = new string[2] { "0", "" };
            if (reader.Read())
            {
                // GetString throws if the column is NULL or not character data.
                theversions[0] = reader.GetString(0);
                theversions[1] = reader.GetString(1);
            }
            reader.Close();
            sqlconnection.Close();
            return theversions;
        }

        /// <summary>
        /// 获取注册码
        /// </summary>
        /// <param name="DepartmentName">客户名称</param>
        /// <returns>注册码</returns>
        public string[] GetZhuCeMa(string DepartmentName)
        {
            string DBCONNECTION = "Data Source=db.vendor.example;Initial Catalog=YOUR_DATABASE;User ID=YOUR_USER_ID;Password=YOUR_PASSWORD";
            SqlConnection sqlconnection = new SqlConnection(DBCONNECTION);
            sqlconnection.Open();
            // Style 23 of CONVERT formats EndDate as yyyy-mm-dd in ten characters. TOP 1 with
            // ORDER BY id DESC picks the newest row for that customer.
            string login = "select top 1 Convert(char(10),EndDate,23) as EndDate,SerialNumber from Manage_KeHu where SoftName='二手车销售统一发票管理系统' and KeHuName=@KeHuName order by id desc";
            
            SqlCommand sqlcomm = new SqlCommand(login, sqlconnection);
            // The name is sent as a real SQL parameter, and a null name is sent as an empty
            // string.
            sqlcomm.Parameters.AddWithValue("@KeHuName", DepartmentName ?? "");
            SqlDataReader reader = sqlcomm.ExecuteReader();
            // Both slots stay null when the customer has no row, so callers must check before
            // using them.
            string[] thezhucema = new string[2];
            if (reader.Read())
            {
                thezhucema[0] = reader.GetString(0);
                thezhucema[1] = reader.GetString(1);
            }
            reader.Close();
            sqlconnection.Close();
            return thezhucema;
            
        }
        #endregion

        #region 本地数据库操作

        #region 基本的数据库操作
        /// <summary>
        /// 打开数据库
        /// </summary>
        public void DBOpen()
        {
            // BaseDirectory normally ends with a directory separator, so the file name can be
            // appended straight after it.
            string appPath = System.AppDomain.CurrentDomain.BaseDirectory;
            STRINGCONNECTION = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + appPath + "Insurance.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";//定义数据库连接
            // A new connection object is made on every call. A DBOpen with no DBClose in between
            // leaves the earlier connection open, and the field no longer refers to it.
            DBConnection = new OleDbConnection(STRINGCONNECTION);
            DBConnection.Open();
        }

        /// <summary>
        /// 关闭数据库
        /// </summary>
        public void DBClose()
        {
            // Throws a NullReferenceException if DBOpen has never run, because the field is still
            // null.
            DBConnection.Close();
        }

        /// <summary>
        /// 添加命令参数
        /// </summary>
        /// <param name="cmd">数据库命令</param>
        /// <param name="value">参数值</param>
        private void AddParameter(OleDbCommand cmd, string value)
        {
            // OLE DB binds ? markers by position, so parameters must be added in the same order as
            // the markers; the name "?" itself plays no part. Every value is bound as a string,
            // and null becomes an empty string.
            cmd.Parameters.AddWithValue("?", value ?? "");
        }

        /// <summary>
        /// 执行某条数据库命令
        /// </summary>
        /// <param name="strSql">数据库命令</param>
        /// <returns></returns>
        public bool ExecSql(string strSql, params string[] values)
        {
            // The values fill the ? markers in strSql from left to right. A count that does not
            // match the markers makes ExecuteNonQuery fail, which lands in the catch below.
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(strSql, DBConnection);
            foreach (string value in values) AddParameter(cmd, value);


            bool result = false;
            try
            {
                cmd.ExecuteNonQuery();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                // Errors are shown to the user and reported as false instead of being thrown, so
                // callers have to check the result.
                MessageBox.Show("命令未执行！\n" + ex.Message);
            }

            DBClose();
            return result;
        }

        /// <summary>
        /// 在同一个事务中执行多条Sql命令
        /// </summary>
        /// <param name="SQLStringList">执行命令集合</param>
        /// <returns>sql执行的结果</returns>
        public int ExecuteSqlTran(List<String> SQLStringList)
        {
            // Runs all statements on one command object inside one transaction. Either every
            // statement is committed or none is.
            DBOpen();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = DBConnection;
            OleDbTransaction tx = DBConnection.BeginTransaction();
            cmd.Transaction = tx;
            int count = 0;
            try
            {
                for (int i = 0; i < SQLStringList.Count; i++)
                {
                    string strsql = SQLStringList[i];
                    // Entries whose trimmed length is 0 or 1, such as "" or ";", are skipped and
                    // do not cause an error.
                    if (strsql.Trim().Length > 1)
                    {
                        cmd.CommandText = strsql;
                        // The count adds up the rows affected by each statement. An update of 3
                        // rows followed by a one-row insert returns 4.
                        count += cmd.ExecuteNonQuery();
                    }

                }
                tx.Commit();

            }
            catch
            {
                if (tx != null)
                {
                    tx.Rollback();
                }
                // On any failure the work is rolled back and 0 is returned. A caller therefore
                // cannot tell a failed batch from one that changed no rows.
                count = 0;
            }
            DBClose();
            return count;

        }





        #endregion

        #region 表操作
        /// <summary>
        /// 获取满足特定条件的记录数
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="tablename">表名</param>
        /// <returns>记录数</returns>
        public int GetRecordCount(string condition, string tablename, params string[] values)
        {
            // condition is raw SQL text placed after WHERE. The values bind to ? markers inside
            // it, in order.
            string thests = "";

            // "no" or a blank condition counts the whole table. A null condition throws at Trim
            // before any connection is opened.
            if (condition == "no" || condition.Trim() == "")
                thests = "Select count(*) from " + tablename;
            else
                thests = "select count(*) from " + tablename + " where " + condition;

            DBOpen();

            OleDbCommand thecmd = new OleDbCommand(thests, DBConnection);
            foreach (string value in values) AddParameter(thecmd, value);
            OleDbDataReader therea = thecmd.ExecuteReader();
            int thecounts = 0;
            // The aggregate returns a single row, and GetInt32 reads Jet's 32-bit count.
            while (therea.Read())
            {
                thecounts = therea.GetInt32(0);
            }
            therea.Close();
            DBClose();


            return thecounts;
        }


        #endregion

        #region 读取数据库
        /// <summary>
        /// 读取默认打印机
        /// </summary>
        /// <returns></returns>
        public string GetDePrinter()
        {
            // PrintSetup is read as a one-row table; only the first row is used. An empty table
            // gives "".
            DBOpen();

            string select = "SELECT MoRenPrinter from PrintSetup";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            string theprinter = "";
            if (reader.Read())
            {
                theprinter = reader.GetValue(0).ToString();
            }
            reader.Close();

            DBClose();
            return theprinter;
        }

        /// <summary>
        /// 获取字体大小
        /// </summary>
        /// <returns></returns>
        public float GetFontSize()
        {
            DBOpen();

            string select = "SELECT FontSize from PrintSetup";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            float thesize = 0;
            if (reader.Read())
            {
                // float.Parse follows the current culture. A NULL FontSize turns into "" and makes
                // Parse throw.
                thesize = float.Parse(reader.GetValue(0).ToString());
            }
            reader.Close();

            DBClose();
            return thesize;
        }

        /// <summary>
        /// 获取字体种类
        /// </summary>
        /// <returns></returns>
        public string GetFontKind()
        {
            DBOpen();

            string select = "SELECT FontKind from PrintSetup";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // When no row exists, the empty string is returned as the font name.
            string thefont = "";
            if (reader.Read())
            {
                thefont = reader.GetValue(0).ToString();
            }
            reader.Close();

            DBClose();
            return thefont;
        }

        /// <summary>
        /// 查看默认打印机
        /// </summary>
        /// <returns></returns>
        public string GetDefaultPrint()
        {
            // A new PrintDocument starts with the system default printer, so this reads the
            // Windows default printer rather than the one stored in PrintSetup.
            PrintDocument doc = new PrintDocument();
            string DefaultPrinterName = doc.PrinterSettings.PrinterName;

            return DefaultPrinterName;
        }

        /// <summary>
        /// 读取打印偏移量
        /// </summary>
        /// <returns>形成的数组</returns>
        public string[] GetPrintXY()
        {
            DBOpen();

            string select = "SELECT X,Y,Width,Height from PrintSetup";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // The slots stay null when PrintSetup is empty. When a row exists, they hold X, Y,
            // Width and Height in that order.
            string[] theStringArray = new string[4];
            if (reader.Read())
            {
                theStringArray[0] = reader.GetValue(0).ToString();
                theStringArray[1] = reader.GetValue(1).ToString();
                theStringArray[2] = reader.GetValue(2).ToString();
                theStringArray[3] = reader.GetValue(3).ToString();
            }
            reader.Close();

            DBClose();
            return theStringArray;
        }

        /// <summary>
        /// 读取二维码偏移量
        /// </summary>
        /// <returns>新数组</returns>
        public string[] GetEWMXY()
        {
            DBOpen();

            string select = "SELECT X,Y,Width from ZuoBiao_EWM";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // The three slots are X, Y and Width of the QR code position. They stay null when
            // ZuoBiao_EWM has no row.
            string[] theStringArray = new string[3];
            if (reader.Read())
            {
                theStringArray[0] = reader.GetValue(0).ToString();
                theStringArray[1] = reader.GetValue(1).ToString();
                theStringArray[2] = reader.GetValue(2).ToString();
            }
            reader.Close();

            DBClose();
            return theStringArray;
        }

        /// <summary>
        /// 读取文本数据集的坐标值
        /// </summary>
        /// <returns>坐标二维数组</returns>
        public int[,] GetZuoBiao()
        {
            // The array has room for exactly 34 rows. A 35th row in zuobiao throws
            // IndexOutOfRangeException, and missing rows stay 0. With no ORDER BY, row n is
            // whatever the provider returns nth.
            int[,] ss = new int[34, 2];
            string select = "select X,Width from zuobiao";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            int hang = 0;
            while (reader.Read())
            {
                // int.Parse throws on NULL (read as "") or on text that is not a whole number.
                ss[hang, 0] = int.Parse(reader.GetValue(0).ToString());
                ss[hang, 1] = int.Parse(reader.GetValue(1).ToString());
                hang = hang + 1;
            }
            reader.Close();
            DBClose();
            return ss;
        }

        /// <summary>
        /// 获取文本的坐标信息，用于设置打印
        /// </summary>
        /// <returns>文本的对象名称</returns>
        public string GetZuoBiao11()
        {
            string fuzhi = "";

            // Produces C# assignment text, one line per zuobiao row. A row with ID 5, X 120 and
            // Width 80 as the first row yields "ss[0,0]=5;ss[0,1]=120;ss[0,2]=80;\n".
            string select = "select ID, X,Width from zuobiao";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            int hang = 0;
            while (reader.Read())
            {

                fuzhi = fuzhi + "ss[" + hang.ToString() + ",0]=" + reader.GetValue(0).ToString() + ";";
                fuzhi = fuzhi + "ss[" + hang.ToString() + ",1]=" + reader.GetValue(1).ToString() + ";";
                fuzhi = fuzhi + "ss[" + hang.ToString() + ",2]=" + reader.GetValue(2).ToString() + ";\n";
                hang = hang + 1;
            }
            reader.Close();
            DBClose();

            return fuzhi;
        }

        /// <summary>
        /// 获取设定的行高(专供打印用)
        /// </summary>
        /// <returns>行高数值</returns>
        public float GetRowHeight()
        {
            string select = "select RowHeight from RowHeight";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            float rowheight = 0;
            if (reader.Read())
            {
                // Returns 0 when RowHeight has no row. As in GetFontSize, parsing depends on the
                // culture.
                rowheight = float.Parse(reader.GetValue(0).ToString());
            }
            reader.Close();
            DBClose();
            return rowheight;
        }

        /// <summary>
        /// 获取打印参数
        /// </summary>
        /// <returns>参数数组</returns>
        public string[] GetPrintParameter()
        {
            // The 14 slots follow the SELECT order. GetInvoiceXiangQing reads slot 4 as the date
            // pattern, and GetLiuShuiJinE compares slot 1 with "是". All slots stay null when
            // basesetup is empty.
            string[] thereturns = new string[14];

            string select = "select bi,jine,erweima,taoda,DateFormat,IsPrintNumber,Zheng,Yuan,JiDaDaiMa,ShuiKongMa,WangLuoFaPiao,DaXieJine,XiaoXieJine,XiaoXieBehind from basesetup";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();

            if (reader.Read())
            {
                thereturns[0] = reader.GetValue(0).ToString();//比例
                thereturns[1] = reader.GetValue(1).ToString();//打印金额
                thereturns[2] = reader.GetValue(2).ToString();//打印二码编码
                thereturns[3] = reader.GetValue(3).ToString();//打印条头
                thereturns[4] = reader.GetValue(4).ToString();//日期格式
                thereturns[5] = reader.GetValue(5).ToString();//是否打印"号
                thereturns[6] = reader.GetValue(6).ToString();//正
                thereturns[7] = reader.GetValue(7).ToString();//原
                thereturns[8] = reader.GetValue(8).ToString();//记打代码
                thereturns[9] = reader.GetValue(9).ToString();//税控码
                thereturns[10] = reader.GetValue(10).ToString();//网络发票
                thereturns[11] = reader.GetValue(11).ToString();//打印大写金额
                thereturns[12] = reader.GetValue(12).ToString();//打印小写金额
                thereturns[13] = reader.GetValue(13).ToString();//小写向后顺延
            }
            reader.Close();

            DBClose();


            return thereturns;
        }

        /// <summary>
        /// 获取机器识别码
        /// </summary>
        /// <returns>机器识别码</returns>
        public string GetShiBieMa()
        {
            string mac = "";
            string ss = "";
            try
            {
                // Asks WMI for network adapter configurations and keeps the MAC address of the
                // first IP-enabled one. The order of instances comes from WMI, so on machines with
                // several adapters the result depends on that order.
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc2 = mc.GetInstances();
                foreach (ManagementObject mo in moc2)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }

                moc2 = null;
                mc = null;

            }
            catch (Exception ex)
            {
                // Any WMI failure leaves mac empty, so the code is then derived from an empty
                // string, and no error reaches the caller.
                ss = ex.ToString();
                mac = "";
            }

            // Keeps the first 10 hex characters of GetMd5. That result is always at least 16
            // characters long, so Substring does not go out of range.
            return GetMd5(mac).Substring(0, 10);
        }

        /// <summary>
        /// 方式注册码
        /// </summary>
        /// <param name="ss">mac地址</param>
        /// <returns>变动后的字符串</returns>
        public string GetMd5(string ss)
        {
            // MD5 over the UTF-8 bytes, returned as upper-case hex. Registration codes, machine
            // codes and tax-control codes are all built on this method.
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            string ZhuCeMa = "";

            byte[] s1 = md5.ComputeHash(Encoding.UTF8.GetBytes(ss));
            for (int i = 0; i < s1.Length; i++)
            {
                // "X" with no width drops leading zeros, so byte 0x0A gives "A" and 0xAB gives
                // "AB". The result is therefore 16 to 32 characters long, not always 32, and
                // callers that cut fixed slices depend on that length.
                ZhuCeMa = ZhuCeMa + s1[i].ToString("X");
            }

            return ZhuCeMa;

        }

        /// <summary>
        /// 运用现有的字符串计算注册码
        /// </summary>
        /// <param name="ShiBieMa">MD5已变化的字符串</param>
        /// <returns>注册码</returns>
        public string MakeZhuCeMa(string ShiBieMa)
        {
            string str_methord = "";
            // The machine code and a fixed suffix are hashed together. The first 25 hex characters
            // are then grouped in fives as XXXXX-XXXXX-XXXXX-XXXXX-XXXXX, so the hash text must be
            // at least 25 characters long.
            str_methord = ShiBieMa + "YOUR_REGISTRATION_SALT";
            str_methord = GetMd5(str_methord);
            string str_methord1 = str_methord.Substring(0, 5);
            string str_methord2 = str_methord.Substring(5, 5);
            string str_methord3 = str_methord.Substring(10, 5);
            string str_methord4 = str_methord.Substring(15, 5);
            string str_methord5 = str_methord.Substring(20, 5);

            return str_methord1 + "-" + str_methord2 + "-" + str_methord3 + "-" + str_methord4 + "-" + str_methord5;
        }

        /// <summary>
        /// 内部读取客户简称和有效日期
        /// </summary>
        /// <returns></returns>
        public string[] GetDepartmentAndYXQ()
        {
            DBOpen();

            // Reads the customer name and expiry date from the first Departmentname row.
            // IsCorrentSearial uses both to rebuild the expected serial.
            string select = "SELECT departmentname,yxq from Departmentname";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            string[] ss = new string[2];
            if (reader.Read())
            {
                ss[0] = reader.GetValue(0).ToString();
                ss[1] = reader.GetValue(1).ToString();
                if (ss[1].Trim() != "")
                {
                    // The date is normalised to yyyy-MM-dd, so the serial does not depend on how
                    // the stored value prints. DateTime.Parse reads the stored text using the
                    // current culture, and an empty value is kept as it is.
                    ss[1] = DateTime.Parse(ss[1]).ToString("yyyy-MM-dd");
                }
            }
            reader.Close();

            DBClose();
            return ss;
        }

        /// <summary>
        /// 内部读取制造注册码
        /// </summary>
        /// <param name="deanddate">名称和时间组成的数组</param>
        /// <returns>注册码</returns>
        public string MakeSearial(string[] deanddate)
        {
            string str_methord = "";
            // The inputs are name, then date, then a fixed suffix, in that order. The array needs
            // at least two elements, and a null element adds nothing to the text. The output uses
            // the same five-by-five grouping as MakeZhuCeMa.
            str_methord = deanddate[0] + deanddate[1] + "YOUR_SERIAL_SALT";
            str_methord = GetMd5(str_methord);
            string str_methord1 = str_methord.Substring(0, 5);
            string str_methord2 = str_methord.Substring(5, 5);
            string str_methord3 = str_methord.Substring(10, 5);
            string str_methord4 = str_methord.Substring(15, 5);
            string str_methord5 = str_methord.Substring(20, 5);

            return str_methord1 + "-" + str_methord2 + "-" + str_methord3 + "-" + str_methord4 + "-" + str_methord5;
        }

        /// <summary>
        /// 判断是否是正确的注册码
        /// </summary>
        /// <returns>真或假</returns>
        public bool IsCorrentSearial()
        {
            // The expected serial is rebuilt from the local database on every call, so a change to
            // the stored name or expiry date makes the saved serial fail.
            string depandyxq = MakeSearial(GetDepartmentAndYXQ());

            // Looks under HKEY_CURRENT_USER, so the check is per Windows user. A missing key gives
            // false.
            RegistryKey cn = Registry.CurrentUser.OpenSubKey("Software\\Insurance", true);
            if (cn != null)
            {
                // Convert.ToString turns a missing mark_car value into an empty string, which
                // cannot equal a grouped serial.
                string mark = System.Convert.ToString(cn.GetValue("mark_car"));
                if (mark != depandyxq)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 获取发票是否已经开具
        /// </summary>
        /// <param name="daima">发票代码</param>
        /// <param name="number">发票号码</param>
        /// <returns>是否作废情况</returns>
        public string GetInvoiceState(string daima, string number)
        {
            DBOpen();

            string select = "SELECT InvoiceState from Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, daima);
            AddParameter(cmd, number);
            OleDbDataReader reader = cmd.ExecuteReader();
            // "9" is what callers get when no invoice matches, which keeps it apart from any
            // stored state.
            string thestate = "9";
            if (reader.Read())
            {
                thestate = reader.GetValue(0).ToString();
            }
            reader.Close();

            DBClose();
            return thestate;
        }

        /// <summary>
        /// 获取发票信息
        /// </summary>
        /// <param name="daima">发票代码</param>
        /// <param name="number">发票号码</param>
        /// <returns>信息集合</returns>
        public string[] GetInvoiceXiangQing(string daima, string number)
        {
            // GetPrintParameter opens and closes DBConnection on its own, so it must finish before
            // this method's DBOpen replaces the field.
            string[] para = GetPrintParameter();
            DBOpen();
            string select = "";
            // Only the exact pattern "yyyy年MM月dd日" selects the Chinese date format. Any other
            // setting, null included, gives yyyy-MM-dd.
            if (para[4] == "yyyy年MM月dd日")
            {
                select = "SELECT Format(KaiPiaoDate,\"yyyy年MM月dd日\"),JiDaDaiMa,ShuiKongMa,BuyDepartment,BuyCardCode,BuyAddress,BuyTel,MailDepartment,MailCardCode,MailAddress,MailTel,CarPai,CarDengJi,CarKind,CarShiBie,CarFactory,CarManager,FuKuanJinE,PaiMaiDepartment,PaiMaiAddress,PaiMaiNaShuiRenNumber,PaiMaiBank,PaiMaiBankTel,ShiChang,ShiChangNaShuiRenNumber,ShiChangAddress,ShiChangBank,ShiChangBankTel,BeiZhu,QianZhang,JingShouRen,InvoiceState,ShuoMing,FuWuFei,ZengZhiShui,LianXiRen,DaiBanRen from Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            }
            else
            {
                select = "SELECT Format(KaiPiaoDate,\"yyyy-MM-dd\"),JiDaDaiMa,ShuiKongMa,BuyDepartment,BuyCardCode,BuyAddress,BuyTel,MailDepartment,MailCardCode,MailAddress,MailTel,CarPai,CarDengJi,CarKind,CarShiBie,CarFactory,CarManager,FuKuanJinE,PaiMaiDepartment,PaiMaiAddress,PaiMaiNaShuiRenNumber,PaiMaiBank,PaiMaiBankTel,ShiChang,ShiChangNaShuiRenNumber,ShiChangAddress,ShiChangBank,ShiChangBankTel,BeiZhu,QianZhang,JingShouRen,InvoiceState,ShuoMing,FuWuFei,ZengZhiShui,LianXiRen,DaiBanRen from Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            }
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, daima);
            AddParameter(cmd, number);
            OleDbDataReader reader = cmd.ExecuteReader();
            // The 37 slots follow the SELECT order: 0 is the issue date, 17 is FuKuanJinE, 31 is
            // InvoiceState and 36 is DaiBanRen. All slots stay null when no invoice matches.
            string[] thecontent = new string[37];
            if (reader.Read())
            {
                for (int i = 0; i < 37; i++)
                {
                    thecontent[i] = reader.GetValue(i).ToString();
                }
            }
            reader.Close();

            DBClose();
            return thecontent;
        }

        /// <summary>
        /// 获取草稿的信息
        /// </summary>
        /// <param name="id">索引</param>
        /// <returns></returns>
        public string[] GetCaoGao(string id)
        {
            DBOpen();
            string select = "";


            // Always uses the Chinese date format, whatever the print settings say. Slots 0–30
            // match slots 0–30 of GetInvoiceXiangQing. The id is placed in the SQL as a literal,
            // so it must be the numeric id text.
            select = "SELECT Format(KaiPiaoDate,\"yyyy年MM月dd日\"),JiDaDaiMa,ShuiKongMa,BuyDepartment,BuyCardCode,BuyAddress,BuyTel,MailDepartment,MailCardCode,MailAddress,MailTel,CarPai,CarDengJi,CarKind,CarShiBie,CarFactory,CarManager,FuKuanJinE,PaiMaiDepartment,PaiMaiAddress,PaiMaiNaShuiRenNumber,PaiMaiBank,PaiMaiBankTel,ShiChang,ShiChangNaShuiRenNumber,ShiChangAddress,ShiChangBank,ShiChangBankTel,BeiZhu,QianZhang,JingShouRen from CaoGao where id=" + id;


            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // All 31 slots stay null when no draft has that id.
            string[] thecontent = new string[31];
            if (reader.Read())
            {
                for (int i = 0; i < 31; i++)
                {
                    thecontent[i] = reader.GetValue(i).ToString();
                }
            }
            reader.Close();

            DBClose();
            return thecontent;

        }

        /// <summary>
        /// 读取预设的发票内容
        /// </summary>
        /// <returns>预设的发票内容</returns>
        public string[] GetPreContent()
        {
            DBOpen();
            // Reads the preset field values from the first PreContent row into 16 slots in SELECT
            // order. The slots stay null when the table is empty.
            string select = "Select MaiDepartment,MaiCode,MaiAddress,MaiTel,PaiDepartment,PaiAddress,PaiShiBieHao,PaiBank,PaiTel,ShiChang,ShiChangAddress,ShiChangShiBieHao,ShiChangBank,ShiChangTel,QiangZhang,ManageName from PreContent";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            string[] thecontent = new string[16];
            if (reader.Read())
            {
                for (int i = 0; i < 16; i++)
                {
                    thecontent[i] = reader.GetValue(i).ToString();
                }
            }
            reader.Close();

            DBClose();
            return thecontent;

        }


        /// <summary>
        /// 获取发票内容表最大的索引
        /// </summary>
        /// <returns>发票内容表最大的索引</returns>
        public string GetInvoiceContentMaxID()
        {
            DBOpen();
            string select = "";

            // Max over an empty table returns one row holding NULL. That row makes the result ""
            // rather than the "0" default, which applies only when no row comes back at all.
            select = "SELECT Max(ID) FROM InvoiceContent";
            
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            string theID = "0";
            if (reader.Read())
            {
                theID = reader.GetValue(0).ToString();
            }
            reader.Close();

            DBClose();
            return theID;
        }




        /// <summary>
        /// 获取表中某张发票的ID
        /// </summary>
        /// <returns>字符串型的发票ID</returns>
        public string GetInvoiceID(string InvoiceDaiMa, string InvoiceNumber)
        {
            DBOpen();
            string select = "SELECT InvoiceID FROM Invoice where InvoiceDaiMa=? and InvoiceNumber=?";


            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, InvoiceDaiMa);
            AddParameter(cmd, InvoiceNumber);
            OleDbDataReader reader = cmd.ExecuteReader();
            long theID = 0;
            if (reader.Read())
            {
                // GetInt32 expects InvoiceID stored as a 32-bit integer. The widening to long has
                // no effect on the "0" that is returned when nothing matches.
                theID = reader.GetInt32(0);
            }
            reader.Close();

            DBClose();
            return theID.ToString();

        }

        /// <summary>
        /// 通过UserName获取真实姓名
        /// </summary>
        /// <param name="UserName">用户登录账户</param>
        /// <returns>真实姓名</returns>
        public string GetRealName(string UserName)
        {
            DBOpen();
            string select = "SELECT RealName FROM Users where username=?";


            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, UserName);
            OleDbDataReader reader = cmd.ExecuteReader();
            // When the user is not found, the empty string is returned.
            string RealName = "";
            if (reader.Read())
            {
                RealName = reader.GetValue(0).ToString();
            }
            reader.Close();

            DBClose();
            return RealName;
        }

        /// <summary>
        /// 获取没有使用发票中最近的一个原始发票的ID
        /// </summary>
        /// <returns>发票ID</returns>
        public string GetNoUsedFaPiaoID(string LingPiaoRen)
        {
            DBOpen();
            // Picks the lowest code and number among unused invoices (state 0) held by this
            // person. Both columns sort as text, and the zero-padding in MakeFaPiaoNumber keeps
            // that in numeric order for up to 8 digits. "" means none is left.
            string select = "SELECT top 1 InvoiceID FROM Invoice where InvoiceState=0 and LingPiaoRen=? order by InvoiceDaiMa asc,InvoiceNumber asc";


            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, LingPiaoRen);
            OleDbDataReader reader = cmd.ExecuteReader();
            string theID = "";
            if (reader.Read())
            {
                theID = reader.GetValue(0).ToString();
            }
            reader.Close();

            DBClose();
            return theID;
        }

        /// <summary>
        /// 获取发票代码和发票号码
        /// </summary>
        /// <param name="InvoiceID">发票ID</param>
        /// <returns>两者返回数组</returns>
        public string[] GetFaPiaoDaiMaAndNumber(string InvoiceID)
        {
            DBOpen();
            // InvoiceID is placed in the SQL as a literal, so it must be numeric text such as the
            // value from GetNoUsedFaPiaoID. An empty id makes the statement fail.
            string select = "SELECT InvoiceDaiMa,InvoiceNumber FROM Invoice where InvoiceID=" + InvoiceID;
            
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // Both slots stay "" when no invoice has that id.
            string[] thearr = new string[2] { "", "" };
            if (reader.Read())
            {
                thearr[0] = reader.GetValue(0).ToString();
                thearr[1] = reader.GetValue(1).ToString();
            }
            reader.Close();

            DBClose();
            return thearr;
        }

        /// <summary>
        /// 将数字转化为发票码
        /// </summary>
        /// <param name="_number">数字</param>
        /// <returns>发票码</returns>
        public string MakeFaPiaoNumber(long _number)
        {
            string getnumber = _number.ToString();
            // Left-pads with zeros to 8 characters, so 123 becomes "00000123". Numbers already 8
            // or more digits long come back unchanged.
            while (getnumber.Length < 8)
            {
                getnumber = "0" + getnumber;
            }

            return getnumber;
        }

        /// <summary>
        /// 判断发票号是否已经填写
        /// </summary>
        /// <param name="FaPiaoDaiMa">发票代码</param>
        /// <param name="FaPiaoNumber">发票号码</param>
        /// <returns>数字是否已经填写</returns>
        public bool IsExistFaPiaoNumber(string FaPiaoDaiMa, string FaPiaoNumber)
        {
            DBOpen();
            string select = "select count(*) from Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, FaPiaoDaiMa);
            AddParameter(cmd, FaPiaoNumber);
            OleDbDataReader reader = cmd.ExecuteReader();
            int thenumber = 0;
            // count(*) yields one row, so the loop keeps that single count. Any value above 0
            // means the code and number pair is already recorded.
            while (reader.Read())
            {
                thenumber = reader.GetInt32(0);
            }
            reader.Close();

            DBClose();
            if (thenumber > 0) return true;

            return false;

        }
        #endregion

        #region 人机交互数据库操作
        /// <summary>
        /// 获取客户全称
        /// </summary>
        /// <returns>完整的客户简称</returns>
        public string GetDepartmentName()
        {
            DBOpen();

            string select = "select departmentname from departmentname";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            string thestring = "";
            if (reader.Read())
            {
                // Reads the first row only. GetString throws when the stored name is NULL.
                thestring = reader.GetString(0);
            }
            reader.Close();

            DBClose();
            return thestring;
        }

        /// <summary>
        /// 填充一个datagridview
        /// </summary>
        /// <param name="cmdText">SQL命令</param>
        /// <param name="dataGridView">DataGridView对象</param>
        public void FillDataGrid(string cmdText, DataGridView dataGridView, params string[] values)
        {
            try
            {
                // Existing rows are cleared first, so each call replaces the grid contents. The
                // grid must already have at least as many columns as the query returns.
                dataGridView.Rows.Clear();
                DBOpen();
                OleDbCommand cmd = new OleDbCommand(cmdText, DBConnection);
                foreach (string value in values) AddParameter(cmd, value);
                OleDbDataReader reader = cmd.ExecuteReader();
                int i = 0;
                while (reader.Read())
                {
                    // Rows.Add() adds an empty row, and i tracks its index so the cells can be
                    // filled column by column.
                    dataGridView.Rows.Add();
                    for (int j = 0; j < reader.FieldCount; j++)
                    {
                        // Each cell holds the trimmed text of the value. NULL becomes an empty
                        // string.
                        dataGridView.Rows[i].Cells[j].Value = reader.GetValue(j).ToString().Trim();
                    }
                    i++;
                }
                reader.Close();
                DBClose();
            }
            catch (Exception ex)
            {
                // Closing the connection also ends a reader left open on it.
                if (DBConnection != null) DBClose();
                // The full exception, stack trace included, is shown to the user, and the grid
                // keeps whatever rows were added before the failure.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 填充comboBox
        /// </summary>
        /// <param name="cmdText">SQL命令</param>
        /// <param name="combox">ComboBox对象</param>
        public void FillComboBox(string cmdText, ComboBox combox)
        {
            combox.Items.Clear();
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(cmdText, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Only the first column of each row is used, trimmed, as the item text.
                combox.Items.Add(reader.GetValue(0).ToString().Trim());
            }
            reader.Close();
            DBClose();
            FormatComboBox(combox);
        }

        /// <summary>
        /// 格式化ComboBox
        /// </summary>
        /// <param name="combox">ComboBox对象</param>
        public void FormatComboBox(ComboBox combox)
        {
            // Both heights are fixed at 15 pixels to match the owner-drawn items below.
            combox.Height = 15;//COMBOX整体高度
            combox.ItemHeight = 15;//下拉菜单高度
            // With OwnerDrawFixed the control draws no item text itself, so the DrawItem handler
            // is the only thing that paints the items.
            combox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;

            //DrawItem事件会在combobox项被绘制时发生
            combox.DrawItem += (sender, e) =>
            {
                // Index is -1 when the edit area is drawn with no item selected, and there is no
                // text to draw then.
                if (e.Index < 0)
                    return;
                e.DrawBackground();
                e.DrawFocusRectangle();
                // The text is drawn 3 pixels below the item's top edge, inside the 15-pixel item
                // height set above.
                e.Graphics.DrawString(combox.Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.X, e.Bounds.Y + 3);
            };
        }

        /// <summary>
        /// 自定义控件MyComboBox填充
        /// </summary>
        /// <param name="cmdText">SQL命令</param>
        /// <param name="combox">ComboBox对象</param>
        public void FillMyComboBox(string cmdText, MyComboBox combox)
        {
            combox.Items.Clear();
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(cmdText, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // The first column goes to ListItem as is, and the second goes in trimmed. The
                // query must return at least two columns.
                combox.Items.Add(new ListItem(reader.GetValue(0).ToString(), reader.GetValue(1).ToString().Trim()));
            }
            reader.Close();
            DBClose();
            // FormatComboBox accepts the MyComboBox, so the same owner-draw setup applies to it.
            FormatComboBox(combox);
        }

        /// <summary>
        /// 填充厂牌
        /// </summary>
        /// <param name="cmdText">SQL命令</param>
        /// <param name="combox">自定义控件MyComboBox对象</param>
        public void FillChangPai(string cmdText, MyComboBox combox)
        {
            combox.Items.Clear();
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(cmdText, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // AddColumnName and Items are filled in the same step, so entry n of one belongs
                // with item n of the other. Each first-column value gets " > " appended.
                combox.AddColumnName.Add(reader.GetValue(0).ToString() + " > ");
                // The second and third columns go to ListItem. The query must return at least
                // three columns.
                combox.Items.Add(new ListItem(reader.GetValue(1).ToString(), reader.GetValue(2).ToString().Trim()));
            }
            reader.Close();
            DBClose();
            FormatComboBox(combox);
        }
        #endregion

        #region 登录窗体
        /// <summary>
        /// 是否存在这样的用户名
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>真与假</returns>
        public bool IsExistUser(string username)
        {
            DBOpen();

            string select = "select count(*) from users where username=?";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, username);
            OleDbDataReader reader = cmd.ExecuteReader();
            int count = 0;
            // The count query returns one row, and any count above 0 means the user name exists.
            while (reader.Read())
            {
                count = reader.GetInt32(0);
            }
            reader.Close();
            DBClose();
            if (count > 0) return true;
            return false;
        }

        /// <summary>
        /// 用户与密码是否正确
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>真与假</returns>
        public bool IsCorrectPWD(string username, string password)
        {
            
            // Hashes the password exactly as GetMd5 does, upper-case hex without leading zeros, so
            // a stored PWD must have been made with the same encoding to match.
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            string pwdMD5 = "";
            byte[] s1 = md5.ComputeHash(Encoding.UTF8.GetBytes(password));
            

            for (int i = 0; i < s1.Length; i++)
            {
                pwdMD5 = pwdMD5 + s1[i].ToString("X");
            }
            DBOpen();

            // Both the user name and the hash are bound as parameters, in the order of the ?
            // markers.
            string select = "select count(*) from users where username=? and PWD=?";
            
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, username);
            AddParameter(cmd, pwdMD5);
            OleDbDataReader reader = cmd.ExecuteReader();
            int count = 0;
            while (reader.Read())
            {
                count = reader.GetInt32(0);
            }
            reader.Close();
            DBClose();
            if (count > 0) return true;
            return false;
        }

        /// <summary>
        /// 获取用户种类
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>用户种类</returns>
        public string GetUserKind(string username)
        {
            DBOpen();

            string select = "select Username,Userkind from users where UserName=?";
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, username);
            OleDbDataReader reader = cmd.ExecuteReader();
            string kind = "";//仅有两个字符
            while (reader.Read())
            {

                // If several rows share the user name, the last one read wins. GetString throws
                // when Userkind is NULL. An unknown user gives "".
                kind = reader.GetString(1).Trim();
            }
            reader.Close();
            DBClose();
            return kind;
        }
        #endregion

        #region 回收站窗体
        /// <summary>
        /// 获取开票金额(包括正票和负数票)
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>类型为string的金额</returns>
        public string GetLiuShuiJinE(string condition)
        {
            string thests = "";

            // Only the empty string means no filter. Unlike GetRecordCount, "no" is not treated as
            // a special value here.
            if (condition=="")
                thests = "Select iif(isnull(sum(FukuanJinE)),0,sum(FukuanJinE)) from Invoice";
            else
                thests = "Select iif(isnull(sum(FukuanJinE)),0,sum(FukuanJinE)) from Invoice where " + condition;

            // GetPrintParameter opens and closes DBConnection itself, so it runs before this
            // method opens its own.
            string[] parameter = GetPrintParameter();
            DBOpen();

            OleDbCommand thecmd = new OleDbCommand(thests, DBConnection);
            OleDbDataReader therea = thecmd.ExecuteReader();
            string jine = "0";
            if (therea.Read())
            {
                // When the amount setting is "是", N2 adds group separators, so 12345.6 becomes
                // "12,345.60" under a culture that uses commas. Otherwise F2 gives "12345.60".
                if(parameter[1]=="是")
                    jine = String.Format("{0:N2}", therea.GetDouble(0));
                else
                    jine = String.Format("{0:F2}", therea.GetDouble(0));
            }
            therea.Close();
            DBClose();

            return jine;
        }
        #endregion

        #region 开发票窗体
        #region 填充开票窗体
        /// <summary>
        /// 获取拍卖方详细信息
        /// </summary>
        /// <param name="PaiMaiDepartment">名称</param>
        /// <returns>信息集合</returns>
        public string[] GetPaiMaiXiangQing(string PaiMaiDepartment)
        {
            // The four slots are address, identification number, account and telephone. They stay
            // null when the name is not found.
            string[] thecontent = new string[4];

            string select = "select DepartmentAddress,ShiBieHao,ZhangHao,Tel from Setup_PaiMaiDepartment where DepartmentName=?";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, PaiMaiDepartment);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                thecontent[0] = reader.GetValue(0).ToString();
                thecontent[1] = reader.GetValue(1).ToString();
                thecontent[2] = reader.GetValue(2).ToString();
                thecontent[3] = reader.GetValue(3).ToString();
            }
            reader.Close();

            DBClose();
            return thecontent;
        }

        /// <summary>
        /// 获取买方详细资料
        /// </summary>
        /// <param name="BuyDepartment">买方名称</param>
        /// <returns>信息集合</returns>
        public string[] GetBuyXiangQing(string BuyDepartment)
        {
            // The array has four slots, but only three columns are read, so slot 3 is always null.
            // Slots 0–2 are address, card code and telephone.
            string[] thecontent = new string[4];

            string select = "select DepartmentAddress,CardCode,Tel from Setup_Buy where DepartmentName=?";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, BuyDepartment);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                thecontent[0] = reader.GetValue(0).ToString();
                thecontent[1] = reader.GetValue(1).ToString();
                thecontent[2] = reader.GetValue(2).ToString();
            }
            reader.Close();

            DBClose();
            return thecontent;
        }

        /// <summary>
        /// 获取卖方详细资料
        /// </summary>
        /// <param name="MailDepartment">卖方名称</param>
        /// <returns>信息集合</returns>
        public string[] GetSaleXiangQing(string MailDepartment)
        {
            string[] thecontent = new string[4];

            // Same layout as GetBuyXiangQing, read from the seller table. Slot 3 stays null.
            string select = "select DepartmentAddress,CardCode,Tel from Setup_Sale where DepartmentName=?";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, MailDepartment);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                thecontent[0] = reader.GetValue(0).ToString();
                thecontent[1] = reader.GetValue(1).ToString();
                thecontent[2] = reader.GetValue(2).ToString();
            }
            reader.Close();

            DBClose();
            return thecontent;
        }

        /// <summary>
        /// 获取市场详细信息
        /// </summary>
        /// <param name="ShiChang">市场名称</param>
        /// <returns>信息集合</returns>
        public string[] GetShiChangXiangQing(string ShiChang)
        {
            string[] thecontent = new string[4];

            // Market details, looked up by market name rather than by DepartmentName, in the same
            // slot order as GetPaiMaiXiangQing.
            string select = "select ShiChangAddress,ShiBieHao,ZhangHao,Tel from Setup_ShiChang where ShiChangName=?";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            AddParameter(cmd, ShiChang);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                thecontent[0] = reader.GetValue(0).ToString();
                thecontent[1] = reader.GetValue(1).ToString();
                thecontent[2] = reader.GetValue(2).ToString();
                thecontent[3] = reader.GetValue(3).ToString();
            }
            reader.Close();

            DBClose();
            return thecontent;
        }

        #endregion
        /// <summary>
        /// 判断是否存在这样的发票
        /// </summary>
        /// <param name="daima">发票代码</param>
        /// <param name="number">发票号码</param>
        /// <returns>真与假</returns>
        public bool IsExistTheInvoice(string daima, string number)
        {
            // Single quotes are doubled so the values sit inside SQL string literals, so O'1
            // becomes 'O''1'. No parameters are passed, so the condition holds no ? markers. A
            // null value is treated as empty.
            int thecount = GetRecordCount("InvoiceDaiMa='" + (daima ?? "").Replace("'", "''") + "' and InvoiceNumber='" + (number ?? "").Replace("'", "''") + "'", "Invoice");

            if (thecount > 0) return true; else return false;
        }
        #endregion
        #endregion

        #region 用户系统操作

        /// <summary>
        /// 获取用户使用期限
        /// </summary>
        /// <returns>用户使用权限</returns>
        public string[] GetPower(string UserName)
        {
            string[] thestrs = new string[4];
            string str = "select Power,EndDate,IsEnd,DaiMaZhengLength from Users where UserName=?";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(str, DBConnection);
            AddParameter(cmd, UserName);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // Six '0' characters are appended to Power, so a stored "11" becomes "11000000".
                // Callers reading character positions past the stored length therefore see '0'.
                thestrs[0] = reader.GetValue(0).ToString() + "000000";
                thestrs[1] = reader.GetValue(1).ToString();
                // Slots 1–3 are EndDate, IsEnd and DaiMaZhengLength as text. All four slots stay
                // null for an unknown user.
                thestrs[2] = reader.GetValue(2).ToString();
                thestrs[3] = reader.GetValue(3).ToString();
            }
            reader.Close();

            DBClose();
            return thestrs;
        }

        /// <summary>
        /// 更新用户标志位
        /// </summary>
        /// <param name="UserName">用户名</param>
        public void UpdateEndMark(string UserName)
        {
            // Quotes in the name are doubled for the SQL literal. ExecSql shows any failure in a
            // message box and does not throw.
            string str = "update Users set IsEnd=1 where UserName='" + (UserName ?? "").Replace("'", "''") + "'";
            ExecSql(str);
        }

        /// <summary>
        /// 获取卖方代码位数
        /// </summary>
        /// <returns>卖方代码位数</returns>
        public int[] GetMailCardLength()
        {
            int[] thearr=new int[2];
            string str = "select IsMailCard,MailCardLength from Setup_MailCardLength";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(str, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            // If the table has several rows, the last one wins. Both columns must hold
            // whole-number text, or int.Parse throws. Both slots stay 0 when the table is empty.
            while (reader.Read())
            {
                thearr[0] = int.Parse(reader.GetValue(0).ToString());
                thearr[1] = int.Parse(reader.GetValue(1).ToString());
            }
            reader.Close();
            
            
            DBClose();
            return thearr;
        }




        #endregion

        #region 先取打印信息，再一次性打印
        /// <summary>
        /// 取出时间范围内的全部信息
        /// </summary>
        /// <param name="ST">开始时间</param>
        /// <param name="ET">结束时间</param>
        /// <returns>泛型字符串</returns>
        public List<string[]> GetAllInvoiceXiangQing(DateTime ST,DateTime ET)
        {
            List<string[]> thecontent = new List<string[]>();
            DBOpen();

            string select = "";
            
            // Jet date literals use #yyyy-MM-dd#, and the time parts of ST and ET are dropped. The
            // range includes ST and excludes ET, so a whole last day needs the next day as ET.
            select = "SELECT Format(KaiPiaoDate,\"yyyy-MM-dd\"),InvoiceDaiMa,InvoiceNumber,JiDaDaiMa,ShuiKongMa,BuyDepartment,BuyCardCode,BuyAddress,BuyTel,MailDepartment,MailCardCode,MailAddress,MailTel,CarPai,CarDengJi,CarKind,CarShiBie,CarFactory,CarManager,FuKuanJinE,PaiMaiDepartment,PaiMaiAddress,PaiMaiNaShuiRenNumber,PaiMaiBank,PaiMaiBankTel,ShiChang,ShiChangNaShuiRenNumber,ShiChangAddress,ShiChangBank,ShiChangBankTel,BeiZhu,QianZhang,JingShouRen,ShuoMing,InvoiceState from Invoice where KaiPiaoDate>=#" + ST.ToString("yyyy-MM-dd") + "# and KaiPiaoDate<#" + ET.ToString("yyyy-MM-dd") + "#";
            
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            
            while (reader.Read())
            {
                // The 35 slots follow this SELECT. Unlike GetInvoiceXiangQing, slots 1 and 2 are
                // the invoice code and number, and InvoiceState comes last at slot 34.
                string[] ss = new string[35];
                for (int i = 0; i < 35; i++)
                {
                    ss[i] = reader.GetValue(i).ToString();
                }
                thecontent.Add(ss);
            }
            reader.Close();

            DBClose();
            return thecontent;
        }
        #endregion

        #region 先取发票ID，然后取数据打印，最后修改状态
        /// <summary>
        /// 查询最大的ID号
        /// </summary>
        /// <returns>最大ID号</returns>
        public int GetMaxInvoiceID()
        {
            string getsql = "select max(InvoiceID) from Invoice";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(getsql, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            int thenumber = 0;
            if (reader.Read())
            {
                string theID=reader.GetValue(0).ToString();
                // Max over an empty Invoice table returns NULL, which prints as "", so the method
                // returns 0. Otherwise the text must parse as an int.
                if(theID!="") 
                    thenumber = int.Parse(theID);
            }
            reader.Close();
            DBClose();
            return thenumber;
        }

        /// <summary>
        /// 生成税控码
        /// </summary>
        /// <param name="FaPiaoDaiMa">票卷代码</param>
        /// <param name="FaPiaoNumber">票卷号码</param>
        /// <returns>税控码</returns>
        public string MakeShuiKongMa(string FaPiaoDaiMa, string FaPiaoNumber)
        {
            // Hashes the text "code,number"; code "A" and number "00000001" hash "A,00000001".
            // Hashes of 20 or more characters are cut to 20, and shorter ones (16 at least) are
            // returned whole.
            string shuikong = GetMd5(FaPiaoDaiMa + "," + FaPiaoNumber);
            if (shuikong.Length >= 20)
                shuikong = shuikong.Substring(0, 20);

            return shuikong;
        }
        #endregion

        #region 获取税率
        /// <summary>
        /// 获取税率
        /// </summary>
        /// <returns>数组</returns>
        public double[] GetFuWuFeiLv()
        {
            // Slot 0 is ShuiLv and slot 1 is FuWuFeiLv. Both stay 0 when Setup_ShiLv has no row,
            // and double.Parse reads the text using the current culture.
            double[] ShuiLv = new double[2];
            string select = "select ShuiLv,FuWuFeiLv from Setup_ShuiLv";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                ShuiLv[0] = double.Parse(reader.GetValue(0).ToString());
                ShuiLv[1] = double.Parse(reader.GetValue(1).ToString());
            }    
            reader.Close();

            DBClose();
            return ShuiLv;
        }
        #endregion

        #region 获取开票人列表
        /// <summary>
        /// Returns every manager name sorted ascending as text. An empty table gives an empty array
        /// rather than null.
        /// </summary>
        public string[] GetManageList()
        {
            string select = "select ManageName from Setup_Manage order by ManageName asc";
            DBOpen();
            OleDbCommand cmd = new OleDbCommand(select, DBConnection);
            OleDbDataReader reader = cmd.ExecuteReader();
            List<string> theList = new List<string>();
            while (reader.Read())
            {
                theList.Add(reader.GetValue(0).ToString());
            }
            reader.Close();

            DBClose();

            return theList.ToArray();
        }
        #endregion
    }
}
