/*
 * A COM-visible wrapper that calls a remote HTTP API through WebUtils and hands replies back as
 * PBDictionary objects. Each call method builds its request, parses the reply text with the shared
 * LJParser into a JsonObject and wraps it. Any exception is caught and returned as a fresh
 * dictionary whose errmsg holds the exception text, so the HTTP methods return rather than throw.
 * The class also offers conversions between millisecond timestamps counted from the 1970 epoch and
 * local DateTime, a SQL Server connection check, and factories for empty dictionaries and arrays.
 */
using System;
using System.Collections.Generic;

using TelteVel.Text.Parser;
using Top.Api.Util;
using Jayrock.Json;
using TelteVel.PBCom;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Diagnostics;

namespace WelbeNex
{
    [ComVisible(true)]
    public  sealed class DingTalkCom
    {
        #region Vars
        /// <summary>
        /// One parser instance shared by every call on this object, used both for parsing replies
        /// and for serializing objects.
        /// </summary>
        private LJParser ljparser = new LJParser();
        /// <summary>
        /// Set only by InitDbConn: it holds the tested connection string on success and is empty
        /// after a failure.
        /// </summary>
        private string _connString = string.Empty;
        /// <summary>
        /// Applied to WebUtils.Timeout by the GET helpers.
        /// </summary>
        private int _timeout = 100000;
        #endregion
        /// <summary>
        /// Gives COM callers an empty dictionary to fill, for example as the parm of AddUser or
        /// GetAttendance.
        /// </summary>
        public  TelteVel.PBCom.IPBDictionary NewPBDictionary()
        {
            return new TelteVel.PBCom.PBDictionary(false);
        }
        public  TelteVel.PBCom.IPBArray NewPBArray()
        {
            return new TelteVel.PBCom.PBArray();
        }

        /// <summary>
        /// 获取 钉钉access_token
        /// </summary>
        /// <param name="url">访问地址：https://oapi.dingtalk.com/gettoken :例：https://oapi.dingtalk.com/gettoken?corpid=xxxx&corpsecret=xxxx </param>
        /// <param name="corpid">应用id</param>
        /// <param name="corpsecret">Secret</param>
        /// <returns></returns>
        public  TelteVel.PBCom.IPBDictionary getAccess_Token(string url, string corpid, string corpsecret)
        {

            // Built up front but returned only from the catch block.
            TelteVel.PBCom.PBDictionary retPB = new TelteVel.PBCom.PBDictionary();
            try
            {
                // Both values go to DoGet as the request parameters, and null values are added as
                // they are.
                Dictionary<string, string> parm = new Dictionary<string, string>();
                parm.Add("corpid", corpid);
                parm.Add("corpsecret", corpsecret);


                WebUtils wu = new WebUtils();
                wu.Timeout = this._timeout;
                string respStr = wu.DoGet(url, parm);
                // Parsing happens inside the try, so a failure to parse, like a failed request,
                // comes back as an errmsg dictionary.
                JsonObject jo = this.ljparser.JsonParse<JsonObject>(respStr);
                // A server-side error is not an exception here: its reply is wrapped as is, so
                // callers must read its own error fields.
                return new TelteVel.PBCom.PBDictionary(jo);

            }
            catch (Exception ex)
            {

                // ex.ToString() includes the stack trace, not only the message.
                retPB.SetString("errmsg", ex.ToString());
                return retPB;
            }

        }

        /// <summary>
        /// 创建用户 创建成功后 返回 系统主键id
        /// </summary>
        /// <param name="url">https://oapi.dingtalk.com/user/create?access_token=ACCESS_TOKEN</param>
        /// <param name="parm">{"name":"操作人","userid":"123456","position":"CEO","department":[123]} create方法请根据自已需要传参 DepartmentList 为 部门编号 

        ///"userid": "zhangsan",  成员UserID。对应管理端的帐号，企业内必须唯一。不区分大小写，长度为1~64个字节
        //"name": "张三",        成员名称。长度为0~64个字节
        //"orderInDepts":"{部门xxx:1, 部门xxxyyy:2}",  成员在部门中的排序, 数字类型，数字越大排序越靠前。 格式： orderInDepts = { DepartmentId:Order, … }
        //"department": "部门ID列表",  数字类型，成员所属部门id列表，不超过20个
        //"mobile": "13800000000",  成员的手机号码
        //"email":"test@xx.com", 
        //"title": "技术总监", 职位信息。长度为0~64个字节
        //"isLeaderInDepts":"{部门xxx: false, 部门xxxyyy:true}", 表明在父部门中是否为主管, 默认false, 与department中的部门一一对应，中间用英文半角逗号分隔。 格式： isLeaderInDepts = { DepartmentId:isLeader, … }
        //"isBoss": true, 是否为企业的老板或其他组织的管理者，true表示是，false表示不是
        //"active": true, 成员是否已经激活， true表示已激活， false表示未激活
        //托管账号：未绑定的账号，登录钉钉需要切换到应用内授权页面。详细介绍：https://open-doc.dingtalk.com/microapp/others/escape
        //"isHide":  false, 是否号码隐藏， true表示隐藏， false表示不隐藏。隐藏手机号后，手机号在个人资料页隐藏，但仍可对其发DING、发起钉钉免费商务电话等

        //"workPlace" : "天堂", 
        //"remark" : "希望天天开心",
        //"extattr"": {"爱好":"旅游","年龄":"24"}
        // }
        /// <returns>        {
        /// "errcode": 0,
        /// "errmsg": "created",
        /// "requestid": "nah2su" 
        /// "userid": "085648039421018821",已为其分配的成员UserID
        //}</returns>
        public  TelteVel.PBCom.IPBDictionary AddUser(string url, TelteVel.PBCom.IPBDictionary parm)
        {
            TelteVel.PBCom.PBDictionary retPB = new TelteVel.PBCom.PBDictionary();
            try
            {

              // The dictionary's ToString output is passed to DoPost as the body, so parm must
              // render as the object the endpoint expects.
              string json=   parm.ToString();

                WebUtils wu = new WebUtils();
                string respStr = wu.DoPost(url, json);
                JsonObject jo = this.ljparser.JsonParse<JsonObject>(respStr);

                return new PBDictionary(jo);

            }
            catch (Exception ex)
            {
                // Unlike the GET helpers, this also writes the exception to Trace before returning
                // it.
                Trace.Write(ex.ToString());
                retPB.SetString("errmsg", ex.ToString());
                return retPB;
            }
        }
        /// <summary>
        /// 删除用户  注意 数据迁移
        /// </summary>
        /// <param name="url">钉钉中的地址 https://oapi.dingtalk.com/user/delete?access_token=ACCESS_TOKEN&userid=xxx</param>
        /// <param name="userid">钉钉中的userid，删除的用户id</param>
        /// <returns></returns>
        public  TelteVel.PBCom.IPBDictionary DelUser(string url,string userid)
        {
            TelteVel.PBCom.PBDictionary retPB = new TelteVel.PBCom.PBDictionary();
            try
            {
                Dictionary<string, string> parm = new Dictionary<string, string>();
                // Only userid is added as a parameter; everything else must already be in url.
                parm.Add("userid", userid);
                WebUtils wu = new WebUtils();
                wu.Timeout = this._timeout;
                string respStr = wu.DoGet(url, parm);
                JsonObject jo = this.ljparser.JsonParse<JsonObject>(respStr);
                return new TelteVel.PBCom.PBDictionary(jo);

            }
            catch (Exception ex)
            {

                retPB.SetString("errmsg", ex.ToString());
                return retPB;
            }

        }
        /// <summary>
        /// 获取考勤接口
        /// </summary>
        /// <param name="url">https://oapi.dingtalk.com/attendance/list?access_token=ACCESS_TOKEN</param>
        /// <param name="parm">{
        //  "workDateFrom ": "2018-03-01 00:00:00",
        //  "workDateTo": "2018-03-10 00:00:00",
        //  "userIdList": [memberId1, memberId2]   //员工在企业内的UserID列表，最大列表长度：10
        //  "offset": 0,   //偏移量，表示获取从第几条开始的考勤结果，0、10、20......
        //  "limit": 10  //获取考勤结果的条数，最大50条
        //}

        /// <returns>{
        //  "errcode": 0,
        //  "errmsg": "ok",
        //  "recordresult": [{   //考勤信息明细  考勤机UM-Face2不会返回imagelist、location_method、device_id、srcType信息。
        //    “workDate”:1506441600000,    //该考勤记录对应的考勤日期
        //    "planId": 6821333,    //排班ID
        //    "baseCheckTime": 1506441600000,    //计算迟到和早退使用的基准时间
        //    "sourceType": "SYSTEM", //SYSTEM；考勤组拉取的系统数据
        //                            //BOSS_ADDMEMBERS；老板改签新增的补卡数据
        //                            //BOSS_ADDATTENDANCE；老板改签新增的补时长数据
        //                            //USER_NONE；考勤员未操作过此条数据
        //                            //USER_NO_CHECK；考勤员已操作无异常此条数据
        //                            //USER_ADDATTENDANCE；考勤员操作新增补时长数据
        //                            //USER_ADDMEMBERS；考勤员操作新增补卡数据
        //                            //USER_CHECK；考勤员操作标记异常
        //    "userCheckTime": 1506441600000,    //员工签到的checkTime时间
        //    "timeResult": "Normal",    //考勤结果。Normal：正常；Early：早退；Late：迟到；SeriousLate：严重迟到；Absenteeism：旷工迟到；NotSigned：未打卡
        //    "checkType": "OnDuty",    //上下班类型。OnDuty:上班;OffDuty：下班
        //    "locationResult": "Normal",    //位置结果。Normal：范围内；Outside：范围外；NotSigned：未打卡
        //    "groupId": 3563013,    //考勤组ID
        //    "procInstId": "ab2c6377-9502-4740-8f36-9a2b0e3efe37",    //申请单实例ID
        //    "userId": "manager1",    //员工UserID
        //    "approveId": 89478766,    //补卡申请ID
        //  }, {
        //    “workDate”:1506528000000,
        //    "planId": 6821334,
        //    "baseCheckTime": 1506528000000,
        //    "sourceType": "SYSTEM",
        //    "userCheckTime": 1506528000000,
        //    "timeResult": "Late",
        //    "checkType": "OnDuty",
        //    "locationResult": "Normal",
        //    "workDate": "2017-09-28 00:00:00",
        //    "groupId": 3563013,
        //    "procInstId": "c00eff92-ced1-42df-a33a-cd6b5ec7f605",
        //    "userId": "manager1",
        //    "approveId": 61021974
        //  }],
        //  "hasMore": false
        //}</returns>
        public TelteVel.PBCom.IPBDictionary GetAttendance(string url, TelteVel.PBCom.IPBDictionary parm)
        {
            TelteVel.PBCom.PBDictionary retPB = new TelteVel.PBCom.PBDictionary();
            try
            {

                // Follows the same path as AddUser: parm's text form is posted and the reply
                // parsed, with exceptions traced and returned as errmsg.
                string json = parm.ToString();

                WebUtils wu = new WebUtils();
                string respStr = wu.DoPost(url, json);
                JsonObject jo = this.ljparser.JsonParse<JsonObject>(respStr);

                return new PBDictionary(jo);

            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                retPB.SetString("errmsg", ex.ToString());
                return retPB;
            }
        }



        /// <summary>
        /// Instance wrapper around the static converter, since COM clients reach only instance
        /// members.
        /// </summary>
        public DateTime Pb_ConvertIntDateTime(double d)
        {
            return ConvertIntDateTime(d);
            
        } //time 指时间戳转换为时间的long值，毫秒级

        /// <summary>
        /// Adds d milliseconds to the epoch shifted into local time; TimeZone.ToLocalTime treats
        /// the unspecified-kind epoch as UTC. For example, at a fixed offset of +8 hours, d =
        /// 3,600,000 gives 09:00 local time on the epoch day.
        /// </summary>
        public static DateTime ConvertIntDateTime(double d)
        {
            return TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddMilliseconds(d);
        }



        /// <summary>
        /// 将指定日期转换为从1970年1月1日00:00:00 到现在为止的毫秒值。
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static long ConvertDateTimeInt(System.DateTime time)
        {
            // Uses the same local epoch as ConvertIntDateTime, so the two functions invert each
            // other up to sub-millisecond truncation.
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            // Ticks are 100 ns, so dividing by 10,000 gives whole milliseconds, truncated toward
            // zero: one second after the local epoch gives 10,000,000 / 10,000 = 1000. The Kind of
            // time is ignored, so it is read as local.
            return (time.Ticks - startTime.Ticks) / 10000;
        }



        public  void InitDbConn(string ip,string dbname,string userid,string pwd,ref string arg_msg)
        {
            // Cleared first so a stale message from an earlier call never survives a success.
            arg_msg = string.Empty;
            // Trim is called before the try, so a null argument throws to the caller instead of
            // filling arg_msg.
            string cs = string.Format("Data Source={0};Initial Catalog={1};User ID={2};password={3}", ip.Trim(), dbname.Trim(), userid.Trim(), pwd.Trim());
            try
            {
                // Opening once proves the settings work; the using block closes the connection
                // straight away, and only the string is kept.
                using (SqlConnection conn = new SqlConnection(cs))
                {
                    conn.Open();
                }

                this._connString = cs;
            }
            catch (Exception ex)
            {
                // A failed check also drops any previously working string, leaving the object with
                // no connection set.
                this._connString = string.Empty;
                // The message carries the exception text as formatted by
                // ExceptionEx.ToStringWithVersion with GlobalVar.Version.
                arg_msg = "设置主数据库连接失败:" + ExceptionEx.ToStringWithVersion(ex, GlobalVar.Version);
            }
        }

        #region PB相关的辅助方法
        /// <summary>
        /// Gives the same result as NewPBDictionary; both pass false to the constructor.
        /// </summary>
        public TelteVel.PBCom.IPBDictionary CreatePbDictionary()
        {
            return new TelteVel.PBCom.PBDictionary(false);
        }

        public TelteVel.PBCom.IArrOfPBDictionary CreArrOfPbDictionary()
        {
            return new TelteVel.PBCom.ArrOfPBDictionary();
        }

        /// <summary>
        /// 将list转成pb对象
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private TelteVel.PBCom.ArrOfPBDictionary ArrFromList(System.Collections.IEnumerable list)
        {
            // Hands the sequence to LJParser.JsonParse to get PBDictionary items, then wraps that
            // list in an array object.
            return new TelteVel.PBCom.ArrOfPBDictionary(this.ljparser.JsonParse<List<TelteVel.PBCom.PBDictionary>>(list));
        }
        public string ObjToJsonString(object obj)
        {
            // Serializes through the shared LJParser, the same parser used for replies.
            return ljparser.ToJson(obj);
        }

        #endregion

    }
}
