/*
 * Login response data: a token string, strings such as username, usertele, address, freight,
 * comname and comtele, two int settings and a list of FxUserPower entries. Every member is a plain
 * get/set pair over a private field, with no checks. The token is a string, the same type as the
 * token property on the token-carrying requests.
 */
using DirectService.Server.Com.ROS.Model;
using System;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class LoginResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        #region attributes
        private string _token;
        public string token { get { return this._token; } set { this._token = value; } }

        private string _username;
        public string username { get { return this._username; } set { this._username = value; } }

        private string _usertele;
        public string usertele { get { return this._usertele; } set { this._usertele = value; } }

        private string _address;
        public string address { get { return this._address; } set { this._address = value; } }

        private string _freight;
        public string freight { get { return this._freight; } set { this._freight = value; } }

        private string _freight_tele;
        public string freight_tele { get { return this._freight_tele; } set { this._freight_tele = value; } }

        private string _comname;
        public string comname { get { return this._comname; } set { this._comname = value; } }

        private string _comtele;
        public string comtele { get { return this._comtele; } set { this._comtele = value; } }

        /// <summary>
        /// usertype and interval are non-nullable ints, so a missing value reads as 0 rather than
        /// null, and callers cannot tell an absent value from an explicit 0.
        /// </summary>
        private int _usertype;
        public int usertype { get { return this._usertype; } set { this._usertype = value; } }

        private int _interval;
        public int interval { get { return this._interval; } set { this._interval = value; } }

        private string _fx_title_erp;
        public string fx_title_erp { get { return this._fx_title_erp; } set { this._fx_title_erp = value; } }

        /// <summary>
        /// relcode and relationtype carry the Obsolete attribute, so any code that reads or writes
        /// them gets a compiler warning, although the properties still store values as before.
        /// </summary>
        private string _relcode;
        [Obsolete("参数已停用")]
        public string relcode { get { return this._relcode; } set { this._relcode = value; } }

        private int _relationtype;
        [Obsolete("参数已停用")]
        public int relationtype { get { return this._relationtype; } set { this._relationtype = value; } }

        /// <summary>
        /// PwrList stays null until assigned, so check it before iterating.
        /// </summary>
        private List<FxUserPower> _pwrList;
        public List<FxUserPower> PwrList { get { return this._pwrList; } set { this._pwrList = value; } }
        #endregion
    }
}
