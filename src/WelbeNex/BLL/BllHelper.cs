/*
 * Static SQL Server helpers that all run on a SqlCommand supplied by the caller. They allocate
 * per-company numeric keys from Sys_scIdentity, look up a material's default process and
 * work-price codes, read the server clock, and build bill numbers from a company code, a type
 * prefix, a formatted date and a counter kept in u_bsnno. Every method overwrites the command's
 * CommandText, and every method except the clock read clears its parameters first, so the caller's
 * earlier text and parameters do not survive. All statements run under whatever connection and
 * transaction the command carries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using TelteVel.DAL.SQL;

namespace WelbeNex.BLL
{
    internal sealed class BllHelper
    {
        /// <summary>
        /// 获取自增主键ID，按公司、表名、列名各保存一个自增值。
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="scid">公司ID</param>
        /// <param name="tablename">数据表名</param>
        /// <param name="column">主键列名</param>
        /// <param name="step">增量</param>
        /// <returns></returns>
        public static int GetID(SqlCommand cmd, int scid, string tablename, string column, int step = 1)
        {
            int nextid = 0;
            // This single UPDATE both bumps the stored counter and copies the new value into the
            // output parameter @curid. In SQL Server a column on the right of SET reads the value
            // from before this update, so ScIdentityno + @step equals the value just written.
            // Example: stored 20 with step 1 makes the row 21 and returns 21.
            cmd.CommandText = "UPDATE Sys_scIdentity SET ScIdentityno = ScIdentityno + @step, @curid = ScIdentityno + @step WHERE Scid = @scid AND Tablename = @tablename AND Columnname = @columnname";
            cmd.Parameters.Clear();
            cmd.Parameters.Add("@scid", SqlDbType.Int).Value = scid;
            cmd.Parameters.Add("@tablename", SqlDbType.VarChar).Value = tablename;
            cmd.Parameters.Add("@columnname", SqlDbType.VarChar).Value = column;
            cmd.Parameters.Add("@step", SqlDbType.Int).Value = step;
            cmd.Parameters.Add("@curid", SqlDbType.Int).Direction = ParameterDirection.Output;

            // ExecuteNonQuery returns the number of rows matched, and zero means there is no
            // counter row yet for this company, table and column.
            int count = cmd.ExecuteNonQuery();
            //如果表中没有此KEY数据，则插入一条
            if (count == 0)
            {
                // The first use seeds the row with 10 + step and returns that value, e.g. step 1
                // returns 11 and the next call with step 1 returns 12; with step 5 the first call
                // returns 15 and the next returns 20.
                nextid = 10 + step;    //从10开始
                cmd.CommandText = "INSERT INTO Sys_scIdentity(Scid, Tablename, Columnname, ScIdentityno) VALUES(@scid, @tablename, @columnname, @curid)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@scid", SqlDbType.Int).Value = scid;
                cmd.Parameters.Add("@tablename", SqlDbType.VarChar).Value = tablename;
                cmd.Parameters.Add("@columnname", SqlDbType.VarChar).Value = column;
                cmd.Parameters.Add("@curid", SqlDbType.Int).Value = nextid;
                cmd.ExecuteNonQuery();
            }
            else
            {
                // The output parameter only holds a value after the statement has executed, which
                // is why it is read here.
                nextid = Convert.ToInt32(cmd.Parameters["@curid"].Value);
            }

            return nextid;
        }

        /// <summary>
        /// 获取默认工艺代码
        /// </summary>
        /// <param name="mtrlid"></param>
        /// <returns></returns>
        public static string GetDftPf(SqlCommand cmd, int mtrlid)
        {
            string pfcode = string.Empty;
            string where = "Mtrlid = @mtrlid and Ifdft = 1";

            // Counts the material's default process rows through DbSqlHelper, and the dictionary
            // supplies @mtrlid for the where text.
            int cnt = DbSqlHelper.SelectCount<SqlCommand>(cmd, "u_mtrl_pf", where, new Dictionary<string, object>
            {
                { "@mtrlid", mtrlid }
            });
            // With exactly one default row, its pfcode is taken directly and the work group plays
            // no part.
            if (cnt == 1)
            {
                cmd.CommandText = "SELECT TOP 1 pfcode FROM u_mtrl_pf WHERE Mtrlid = @mtrlid AND Ifdft = 1";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@mtrlid", mtrlid);
                pfcode = (string)cmd.ExecuteScalar();
            }
            else
            {
                // With zero or several default rows, the material's default work group from
                // u_mtrldef narrows the choice. If the material has no u_mtrldef row,
                // ExecuteScalar returns null and Convert.ToInt32 turns that into 0.
                cmd.CommandText = "SELECT dftwrkGrpid FROM u_mtrldef WHERE mtrlid = @mtrlid";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@mtrlid", mtrlid);
                int wrkid = Convert.ToInt32(cmd.ExecuteScalar());

                // @wrkid = 0 switches off the work-group filter, so any default row may match.
                // ISNULL turns a NULL pfcode into '', but when no row matches at all ExecuteScalar
                // returns null and the method returns null.
                cmd.CommandText = @"
SELECT TOP 1 ISNULL(pfcode,'')
FROM u_mtrl_pf
WHERE u_mtrl_pf.Mtrlid = @mtrlid AND Ifdft = 1 AND (u_mtrl_pf.wrkid = @wrkid OR @wrkid = 0)";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@mtrlid", mtrlid);
                cmd.Parameters.AddWithValue("@wrkid", wrkid);
                pfcode = (string)cmd.ExecuteScalar();
            }

            return pfcode;
        }

        /// <summary>
        /// 获取默认工价代码
        /// </summary>
        /// <param name="mtrlid"></param>
        /// <returns></returns>
        public static string GetDftWp(SqlCommand cmd, int mtrlid)
        {
            string wpcode = string.Empty;

            // ISNULL maps a NULL wpcode to '', while a material with no default row gives null.
            // With no TOP or ORDER BY, several default rows yield whichever row the server returns
            // first.
            cmd.CommandText = "SELECT ISNULL(wpcode,'') FROM u_mtrl_workprice WHERE mtrlid = @mtrlid AND ifdft = 1";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@mtrlid", mtrlid);
            wpcode = (string)cmd.ExecuteScalar();

            return wpcode;
        }

        /// <summary>
        /// 获取数据时间
        /// </summary>
        public static DateTime GetDbDatetime(SqlCommand cmd)
        {
            // GETDATE() comes from the database server. The query yields a row only when u_user
            // has at least one; otherwise ExecuteScalar gives null and Convert.ToDateTime returns
            // DateTime.MinValue. Parameters are not cleared here because the statement has no
            // placeholders.
            cmd.CommandText = "SELECT TOP 1 GETDATE() FROM u_user";
            DateTime dbdatetime = Convert.ToDateTime(cmd.ExecuteScalar());

            return dbdatetime;
        }

        /// <summary>
        /// 取得单据/业务号
        /// </summary>
        /// <param name="argscid">公司ID</param>
        /// <param name="argdate">业务日期</param>
        /// <param name="argctg">单据性质</param>
        /// <returns></returns>
        public static string GetCode(SqlCommand command, int argscid, string argctg, DateTime argdate)
        {
            #region 函数实现
            // The time is dropped so that daily counters key on the date alone, and the type is
            // trimmed and upper-cased, e.g. ' so ' becomes 'SO'.
            argdate = argdate.Date;
            argctg = argctg.Trim().ToUpper();
            //
            string ls_billcode;            //单据号
            //取上两位字母
            string ls_oldfirststr = argctg.Length >= 2 ? argctg.Substring(argctg.Length - 2, 2): argctg;   //单据性质字头字母
            string ls_firststr; //单据性质字头
            string li_datestyle; //用来保存单据日期格式
            int li_cnt;       //用来返回sql语句受影响的行数

            DateTime ld_date = argdate;     //用来保存单据日期
            string ls_billstyle;      //用来保存单据或业务类型
            SqlDataReader reader;    //用来返回单据性质记录
                
            string ls_sql;    //用来保存sql语句
            
            #region 获取公司前缀码

            ls_billstyle = argctg.Length >= 2 ? argctg.Substring(0, argctg.Length - 2) 
                : string.Empty; //取单据信息加验货单据,如果不足两位，则认为没有单据前缀

            command.CommandText = "select sccode from u_scdef where scid = @scid";
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            command.Parameters.Add("@scid", SqlDbType.Int).Value = argscid;
            // The company code replaces any prefix the type carried, e.g. company code 'A1' with
            // type 'XSO' gives argctg 'A1SO'. The company must exist in u_scdef, because a missing
            // row gives null and Trim then throws.
            ls_billstyle = ((string)command.ExecuteScalar()).Trim();
            argctg = ls_billstyle + ls_oldfirststr;
            #endregion

            #region 取各类单据日期格式和识别码
            //根据单据性质字母取得单据性质和日期格式
            ls_sql = "SELECT datestyle,firststr FROM u_billcode WHERE oldfirststr=@ls_billstyle";
            command.CommandText = ls_sql;
            command.CommandType = CommandType.Text;
            command.Parameters.Clear();
            command.Parameters.Add("@ls_billstyle", SqlDbType.VarChar).Value = ls_oldfirststr;
            // u_billcode maps the two-letter kind to a date format and an identifying prefix.
            reader = command.ExecuteReader();
            if (reader.Read() == false)
            {
                // With no mapping row, numbering is daily and the prefix is the company code plus
                // the kind, e.g. 'A1SO'.
                li_datestyle = "yymmdd";
                ls_firststr = argctg;
            }
            else
            {
                li_datestyle = ((string)reader["datestyle"]).Trim();
                ls_firststr = ((string)reader["firststr"]).Trim();
                if (string.IsNullOrEmpty(ls_firststr))	//如果根据单据性质字母找不到前缀识别码，则用单据性质本身作为识别码
                {
                    ls_firststr = ls_oldfirststr;
                }
                ls_firststr = ls_billstyle + ls_firststr;
            }
            // The reader is closed before the counter statements run on the same command and
            // connection, which cannot execute another statement while a reader is open unless
            // multiple active result sets are enabled.
            reader.Close();

            li_datestyle = li_datestyle.Replace("mm", "MM");    //替换日期格式中的"mm"为"MM"，后面才能把"mm"转化为月份
            // At this point ls_billcode holds only the formatted date, e.g. six digits for
            // 'yyMMdd'. The prefix and serial are added in the cases below, and a format matching
            // no case returns just this date text.
            ls_billcode = ld_date.ToString(li_datestyle);
            #endregion

            int althisnmbr = 0;     //当前单号值
            // Each period keeps its own u_bsnno rows, told apart by status: 0 per day, 1 per month
            // keyed to the first of the month, and 2 per year keyed to 1 January. The counter is
            // incremented first, created at 1 if missing, and then read back, so the returned
            // value is the one just taken.
            switch (li_datestyle)		//根据传回值取得日期格式
            {
                case "yyMMdd":
                    ls_sql = "UPDATE u_bsnno SET nmbr = nmbr + 1 WHERE opDate=@d1 AND typecode=@ls_firststr AND scid=@argscid AND status=0";
                    command.CommandText = ls_sql;
                    command.Parameters.Clear();
                    command.Parameters.Add("@d1", SqlDbType.DateTime).Value = ld_date;
                    command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                    command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                    li_cnt = command.ExecuteNonQuery();
                    if (li_cnt == 0)  //如果没有记录，则插入一个记录开始以后的生成由数据库引擎自动完成
                    {
                        ls_sql = "INSERT INTO u_bsnno(scid,opdate,"
                            + "typecode,nmbr,status) "
                            + "VALUES(@argscid,@d1,@ls_firststr, 1, 0)";
                        command.CommandText = ls_sql;
                        command.Parameters.Clear();
                        command.Parameters.Add("@d1", SqlDbType.DateTime).Value = ld_date;
                        command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                        command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                        li_cnt = command.ExecuteNonQuery();
                    }
                    ls_sql = "SELECT nmbr FROM u_bsnno WHERE opDate=@d1 AND typecode=@ls_firststr AND scid=@argscid AND status=0";
                    command.CommandText = ls_sql;
                    command.Parameters.Clear();
                    command.Parameters.Add("@d1", SqlDbType.DateTime).Value = ld_date;
                    command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                    command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                    althisnmbr = (int)command.ExecuteScalar();
                    // The serial is padded to three digits, e.g. prefix 'A1SO', the date text and
                    // counter 7 give 'A1SO' + date + '007'. Counts above 999 print more digits.
                    ls_billcode = ls_firststr + ls_billcode + althisnmbr.ToString("000");
                    break;
                case "yyMM":
                    // The stored opdate is the first of the month, so every day of that month
                    // shares one counter.
                    DateTime ldt_opdate = DateTime.Parse(argdate.ToString("yyyy-MM-01"));		//如果月初则用月份编号
                    ls_sql = "UPDATE u_bsnno SET nmbr = nmbr + 1 WHERE opDate=@d2 AND typecode=@ls_firststr AND scid=@argscid AND status=1";
                    command.CommandText = ls_sql;
                    command.Parameters.Clear();
                    command.Parameters.Add("@d2", SqlDbType.DateTime).Value = ldt_opdate;
                    command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                    command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                    li_cnt = command.ExecuteNonQuery();
                    if (li_cnt == 0)  //如果没有记录，则插入一个记录开始以后的生成由数据库引擎自动完成
                    {
                        ls_sql = "INSERT INTO u_bsnno(scid,opdate,"
                                    + "typecode,nmbr,"
                                    + "status) "
                                + "VALUES(@argscid,@d2,@ls_firststr, 1, 1)";
                        command.CommandText = ls_sql;
                        command.Parameters.Clear();
                        command.Parameters.Add("@d2", SqlDbType.DateTime).Value = ldt_opdate;
                        command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                        command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                        li_cnt = command.ExecuteNonQuery();
                    }
                    ls_sql = "SELECT nmbr FROM u_bsnno WHERE opDate=@d2 AND typecode=@ls_firststr AND scid=@argscid AND status=1";
                    command.CommandText = ls_sql;
                    command.Parameters.Clear();
                    command.Parameters.Add("@d2", SqlDbType.DateTime).Value = ldt_opdate;
                    command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                    command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                    althisnmbr = (int)command.ExecuteScalar();
                    // The monthly serial uses five digits, e.g. 42 becomes '00042'.
                    ls_billcode = ls_firststr + ls_billcode + althisnmbr.ToString("00000");
                    break;
                case "yy":		//如果年初则用年份下编号
                    // The whole year shares the row dated 1 January.
                    ldt_opdate = DateTime.Parse(argdate.ToString("yyyy-01-01"));
                    ls_sql = "UPDATE u_bsnno SET nmbr = nmbr + 1 WHERE opDate=@d2 AND typecode=@ls_firststr AND scid=@argscid AND status=2";
                    command.CommandText = ls_sql;
                    command.Parameters.Clear();
                    command.Parameters.Add("@d2", SqlDbType.DateTime).Value = ldt_opdate;
                    command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                    command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                    li_cnt = command.ExecuteNonQuery();
                    if (li_cnt == 0)  //如果没有记录，则插入一个记录开始以后的生成由数据库引擎自动完成
                    {
                        ls_sql = "INSERT INTO u_bsnno(scid,opdate,"
                                    + "typecode,nmbr,"
                                    + "status) "
                                + "VALUES(@argscid,@d2,@ls_firststr, 1, 2)";
                        command.CommandText = ls_sql;
                        command.Parameters.Clear();
                        command.Parameters.Add("@d2", SqlDbType.DateTime).Value = ldt_opdate;
                        command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                        command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                        li_cnt = command.ExecuteNonQuery();
                    }

                    ls_sql = "SELECT nmbr FROM u_bsnno WHERE opDate=@d2 AND typecode=@ls_firststr AND scid=@argscid AND status=2";
                    command.CommandText = ls_sql;
                    command.Parameters.Clear();
                    command.Parameters.Add("@d2", SqlDbType.DateTime).Value = ldt_opdate;
                    command.Parameters.Add("@ls_firststr", SqlDbType.VarChar).Value = ls_firststr;
                    command.Parameters.Add("@argscid", SqlDbType.Int).Value = argscid;
                    althisnmbr = (int)command.ExecuteScalar();
                    // The yearly serial uses seven digits, e.g. 42 becomes '0000042'.
                    ls_billcode = ls_firststr + ls_billcode + althisnmbr.ToString("0000000");
                    break;
                default:
                    break;
            }
            return(ls_billcode); 
            #endregion
        }
    }
}
