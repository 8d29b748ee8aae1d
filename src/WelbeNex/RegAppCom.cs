/*
 * Gives COM callers a set of administration calls against a remote server, with inputs and outputs
 * passed through an IPBDictionary. Init has to run first: it builds the shared _client and starts
 * a timer that calls Beat on it every 55 seconds. The AD_ methods share one pattern: clear
 * arg_msg, copy entries from the dictionary into a request object, run it through
 * _client.DoExcute, and on success write the reply back into the same dictionary. Failure is
 * reported through arg_msg, holding either the server's ErrMsg or the text of a caught exception,
 * so an empty arg_msg means success. AD_AdminLogin writes the "token" entry that the other calls
 * read from the dictionary they are given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using TelteVel.PBCom;
using Norlatro.Com.Admin;
using WelbeNex.Com.Admin;
using WelbeNex.Com.Model;

using TelteVel.Text.Parser;
using TelteVel.Net.SPI.Com;
using System.Runtime.InteropServices;
using System.Threading;

namespace  WelbeNex
{
	/// <summary>
	/// Being COM-visible lets a non-.NET host create this class and call its public methods;
	/// results come back through the dictionary and the ref string, not through return values.
	/// </summary>
	[ComVisibleAttribute(true)]
	public sealed class RegAppCom
	{
        /// <summary>
        /// Held in a field so the heartbeat timer stays referenced for the object's lifetime; a
        /// System.Threading.Timer with no live reference can be garbage-collected and stop firing.
        /// </summary>
        private System.Threading.Timer timer;
        /// <summary>
        /// Shared client used by the AD_ calls and by the heartbeat; it stays null until Init
        /// builds it.
        /// </summary>
        private TelteVel.Net.SPI.Client.ILJClient _client = null;
        /// <summary>
        /// Parser whose JsonParse turns reply data into the typed lists that are then wrapped in
        /// ArrOfString or ArrOfPBDictionary for the caller.
        /// </summary>
        LJParser ljparser = new LJParser();

		public void Init(String url, Int32 port, ref String arg_msg)
		{
			try
			{
                arg_msg = string.Empty;
                // Every later request and heartbeat goes through this LJClientPool, built around a
                // DirectP1ClientCreator for the given url and port.
                _client = new TelteVel.Client.LJClientPool(new TelteVel.Client.DirectP1ClientCreator(url, port), 5);
            }
			catch(Exception e)
			{
                // If building the pool throws, _client stays null and the exception text is handed
                // back in arg_msg.
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
			}

            // Due time 0 fires the first Beat at once, and the period 1000 * (60 - 5) ms is 55,000
            // ms, so Beat repeats every 55 seconds. The callback runs on a thread-pool thread,
            // where an unhandled exception would end the process, so the catch only traces it.
            this.timer = new System.Threading.Timer((s) => 
            { 
                try 
                { 
                    _client.Beat();
                }
                catch (Exception e) 
                { 
                    System.Diagnostics.Trace.Write(e.ToString());
                    System.Diagnostics.Trace.Write(e.ToString());
                } 
            }, null, 0, (1000 * (60 - 5))); 

        }
        #region 管理运维
        /// <summary>///调用AD_AdminLogin接口登录管理服务器
        public void AD_AdminLogin(IPBDictionary parms, ref String arg_msg)
        {
            // Cleared first so a message left from an earlier call does not make a successful call
            // look failed.
            arg_msg = string.Empty;
            try
            {
                AD_AdminLoginRequest request = new AD_AdminLoginRequest();
                request.password = parms.GetString("password");
                request.userid = parms.GetString("userid");

                AD_AdminLoginResponse response = _client.DoExcute<AD_AdminLoginResponse>(request, null);
                // ErrMsg is checked before the token is read, so a refused login leaves any older
                // "token" entry in the dictionary as it was.
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                // The session token goes into the caller's dictionary; the other AD_ methods send
                // whatever the "token" entry holds.
                parms.SetString("token", response.token);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        /// <summary>获取所有账套列表
        public void AD_GetAllAccount(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                AD_GetAllAccountRequest request = new AD_GetAllAccountRequest();
                request.token = parms.GetString("token");

                var response = _client.DoExcute<AD_GetAllAccountResponse>(request, null);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }

                // First output: every account name, in the order the server returned them, stored
                // under "accounts".
                var accountNames = new List<string>();
                foreach(AccountInfo account in response.accounts)
                {
                    accountNames.Add(account.AccountName);
                }
                parms.SetObject("accounts", new ArrOfString(ljparser.JsonParse<List<string>>(accountNames)));



                //主账套信息
                parms.SetString("mainaccount", "");
                //副账套信息
                var otherAccounts = new List<string>();
                var secAccounts = new List<string>();
                // Sorts names by AccountType: 0 and any unlisted type go to otherAccounts, 1 sets
                // mainaccount, 2 goes to secAccounts, and 3 goes to both lists. Example: A/0, B/1,
                // C/3, D/7 gives mainaccount B, otherAccounts [A, C, D] and secAccounts [C]. With
                // several type-1 accounts the last one wins; with none, mainaccount stays the
                // empty string set just above.
                foreach (AccountInfo account in response.accounts)
                {
                    if (account.AccountType == 0) //生产账套
                    {
                        otherAccounts.Add(account.AccountName);
                    }
                    else if (account.AccountType == 1)
                    {
                        parms.SetString("mainaccount", account.AccountName);
                    }
                    else if (account.AccountType == 2)
                    {
                        secAccounts.Add(account.AccountName);
                    }
                    else if (account.AccountType == 3)//即生产账套，又是协作账套
                    {
                        secAccounts.Add(account.AccountName);
                        otherAccounts.Add(account.AccountName);
                    }
                    else
                    {
                        otherAccounts.Add(account.AccountName);//默认为生产账套
                    }
                }
                parms.SetObject("otherAccounts", new ArrOfString(ljparser.JsonParse<List<string>>(otherAccounts)));
                parms.SetObject("secAccounts", new ArrOfString(ljparser.JsonParse<List<string>>(secAccounts)));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        ///获取账套详细信息（数据库连接字符串等）
        public void AD_GetAccountInfo(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                AD_GetAccountInfoRequest request = new AD_GetAccountInfoRequest();
                request.token = parms.GetString("token");
                request.AccountName = parms.GetString("AccountName");

                AD_GetAccountInfoResponse response = _client.DoExcute<AD_GetAccountInfoResponse>(request, null);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                // The accountInfo object is stored before the connection string is parsed, so if
                // parsing throws the caller still has it but none of the entries split out below.
                parms.SetObject("accountInfo", response.accountInfo);

                // SqlConnectionStringBuilder splits ConStr into its keys: "Data Source=s1;Initial
                // Catalog=db1;User ID=u1;Password=p1" yields servername s1, database db1, uid u1
                // and pwd p1. Keys missing from the string come back as empty strings, and a
                // malformed string throws, which the catch reports through arg_msg.
                System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder(response.accountInfo.ConStr);
                parms.SetString("servername", builder.DataSource);
                parms.SetString("database", builder.InitialCatalog);
                parms.SetString("uid", builder.UserID);
                parms.SetString("pwd", builder.Password);
                parms.SetInt("AccountType", response.accountInfo.AccountType);

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
         
        /// <summary>
        /// 登录到指定账套
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        [Obsolete("本方法暂停开发，使用AD_GetAccountInfo")]
        public void AD_LoginAccount(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                throw new NotImplementedException("调用AD_LoginAccount登录指定账套，获取数据库连接");
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        /// <summary>获取客户端列表
        public void AD_GetClientList(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                AD_GetClientListRequest request = new AD_GetClientListRequest();
                request.token = parms.GetString("token");
                // mode is read as an integer and sent to the server unchanged.
                request.mode = parms.GetInt("mode");
                AD_GetClientListResponse response = _client.DoExcute<AD_GetClientListResponse>(request, null);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }

                // The reply's clients are converted to a list of PBDictionary and stored under
                // "clients" as an array of dictionaries.
                parms.SetObject("clients",
                    new ArrOfPBDictionary(ljparser.JsonParse<List<PBDictionary>>(response.clients)));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        /// <summary>杀死服务器连接
        public void AD_KillClients(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Input is an array of dictionaries under "killclients"; each item supplies a
                // userid string and a serverType integer.
                IArrOfPBDictionary killClients = parms.GetArrOfPBDictionary("killclients");

                AD_KillClientsRequest request = new AD_KillClientsRequest();
                request.token = parms.GetString("token");
                request.clients = new List<ClientInfo>();
                for (int i = 0; i < killClients.Count; i++)
                {
                    IPBDictionary item = killClients.GetItem(i);
                    // userid is trimmed of surrounding whitespace before it is sent; if GetString
                    // returns null, Trim throws and the catch reports it through arg_msg.
                    request.clients.Add(new ClientInfo()
                    {
                        userid = item.GetString("userid").Trim(),
                        serverType = item.GetInt("serverType")
                    }) ;
                }

                // Nothing is written back on success, so an empty arg_msg is the only sign the
                // request was accepted.
                AD_KillClientsResponse response = _client.DoExcute<AD_KillClientsResponse>(request, null);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }

        /// <summary>获取管理服务器用户信息
        public void AD_GetUserList(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                AD_GetUserListRequest request = new AD_GetUserListRequest();
                request.token = parms.GetString("token");
                AD_GetUserListResponse response = _client.DoExcute<AD_GetUserListResponse>(request, null);
                if (!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
                // The reply's users are converted to PBDictionary items and stored under "users".
                parms.SetObject("users", new ArrOfPBDictionary(ljparser.JsonParse<List<PBDictionary>>(response.users)));
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        /// <summary>/删除管理服务器用户
        public void AD_DeleteUsers(IPBDictionary parms, ref String arg_msg)
        {
        	arg_msg = string.Empty;
            try 
            {
            	List<String> userids = new List<String>();
                // Reads the string array under "userid", one entry per user to delete, trimming
                // each before it goes into the request.
                IArrOfString items = parms.GetArrOfString("userid");
                for (int i = 0; i < items.Count; i++) 
                {
                    userids.Add(items.GetItem(i).Trim());
                }

                AD_DeleteUsersRequest request = new AD_DeleteUsersRequest();
            	request.token = parms.GetString("token");
                request.userids = userids;

                AD_DeleteUsersResponse response  =_client.DoExcute<AD_DeleteUsersResponse>(request, null);
            	if(!string.IsNullOrEmpty(response.ErrMsg))
            	{
            		arg_msg = response.ErrMsg;
            		return ;
            	}
            }
            catch(Exception e)
            {
            	System.Diagnostics.Trace.Write(e.ToString());
            	arg_msg = e.ToString();
            }
        }
        /// <summary>
        /// 管理服务器用户信息修改
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void AD_EditUsers(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try
            {
                // Each dictionary in "users" becomes one AD_User: userid, pwd, username and ip are
                // trimmed, while inuse, grade and modType are copied as read.
                List<AD_User> users = new List<AD_User>();
                IArrOfPBDictionary items = parms.GetArrOfPBDictionary("users");
                for (int i = 0; i < items.Count; i++)
                {
                    IPBDictionary item = items.GetItem(i);
                    AD_User user = new AD_User();
                    user.userid = item.GetString("userid").Trim();
                    user.pwd = item.GetString("pwd").Trim();
                    user.username = item.GetString("username").Trim();
                    user.ip = item.GetString("ip").Trim();
                    user.inuse = item.GetInt("inuse");
                    user.grade = item.GetInt("grade");
                    user.modType = item.GetInt("modType");
                    users.Add(user);
                }

                AD_EditUsersRequest request = new AD_EditUsersRequest();
                request.token = parms.GetString("token");
                request.users = users;

                AD_EditUsersResponse response = _client.DoExcute<AD_EditUsersResponse>(request, null);
                if(!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                arg_msg = e.ToString();
            }
        }
        /// <summary>
        /// 切换账套 停机调试 暂不使用
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="arg_msg"></param>
        public void AD_SwitchAccount(IPBDictionary parms, ref String arg_msg)
        {
            arg_msg = string.Empty;
            try 
            {
            	// Sends only the token and mode; nothing from the reply is copied back into the
            	// dictionary.
            	AD_SwitchAccountRequest request = new AD_SwitchAccountRequest();
            	request.token = parms.GetString("token");
            	request.mode = parms.GetInt("mode");

                AD_SwitchAccountResponse response = _client.DoExcute<AD_SwitchAccountResponse>(request, null);
                if(!string.IsNullOrEmpty(response.ErrMsg))
                {
                    arg_msg = response.ErrMsg;
                    return;
                }

            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
            	arg_msg = e.ToString();
            }
        }
        #endregion
		///创建存储过程入参(字典)
        public IPBDictionary CreatePbDictionary()
        {
            // Gives a COM caller a new PBDictionary to fill and pass to the methods above, which
            // read their inputs from it and write their results into it.
            return new TelteVel.PBCom.PBDictionary();
        }
        ///创建存储过程入参(数组字典)
        public IArrOfPBDictionary CreArrOfPbDictionary()
        {
            // Gives a COM caller a new ArrOfPBDictionary for array inputs such as the ones
            // AD_KillClients and AD_EditUsers read.
            return new TelteVel.PBCom.ArrOfPBDictionary();
        }
	}
}
