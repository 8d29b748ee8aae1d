/*
 * Holds one row's values, with a private field and a public get/set property for each column and
 * no other logic. The PK attribute names "id" as the single key.
 */
using System;
using TelteVel.DAL.SQL;

namespace WelbeNex.DAL2.Modle
{
    /// <summary>
    /// A one-element array with the single name "id".
    /// </summary>
    [PK(new string[] { "id" })]
    public sealed class u_billcode
    {
        // id is a plain int and reads 0 until it is set.
        int _id;
        // scid is Nullable here, unlike the non-nullable scid in u_SaleTask, so it can be null.
        Nullable<int> _scid;
        // All string members start as null and the properties accept any value without checks.
        string _firststr;
        string _billstyle;
        string _datestyle;
        string _dscrp;
        string _win1;
        string _win2;
        string _oldfirststr;
        string _module;
        string _tablename;
        string _codename;
        string _formername;
        // Property names match their field names apart from the leading underscore, so name-based
        // mapping finds them directly.
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public Nullable<int> scid
        {
            get { return this._scid; }
            set { this._scid = value; }
        }
        public string firststr
        {
            get { return this._firststr; }
            set { this._firststr = value; }
        }
        public string billstyle
        {
            get { return this._billstyle; }
            set { this._billstyle = value; }
        }
        public string datestyle
        {
            get { return this._datestyle; }
            set { this._datestyle = value; }
        }
        public string dscrp
        {
            get { return this._dscrp; }
            set { this._dscrp = value; }
        }
        public string win1
        {
            get { return this._win1; }
            set { this._win1 = value; }
        }
        public string win2
        {
            get { return this._win2; }
            set { this._win2 = value; }
        }
        public string oldfirststr
        {
            get { return this._oldfirststr; }
            set { this._oldfirststr = value; }
        }
        public string module
        {
            get { return this._module; }
            set { this._module = value; }
        }
        public string tablename
        {
            get { return this._tablename; }
            set { this._tablename = value; }
        }
        public string codename
        {
            get { return this._codename; }
            set { this._codename = value; }
        }
        public string formername
        {
            get { return this._formername; }
            set { this._formername = value; }
        }
    }
}
