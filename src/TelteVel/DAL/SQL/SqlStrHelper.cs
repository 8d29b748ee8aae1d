/*
 * Rewrites a simple SELECT ... FROM ... statement into SQL Server text that projects the requested
 * columns, orders by the requested aliases, adds a WHERE clause and can page the result.
 * BuildSelectStr is the only public entry point. It splits the statement with a regex and splits
 * the field list on top-level commas. It then maps each field's lowercase alias both to its full
 * text and to a sortable expression, and builds the column list and ORDER BY from comma lists of
 * aliases that the caller supplies. For paging, the query is wrapped in TOP n, its rows are copied
 * into a temp table with an IDENTITY row number, and one page is read back from that table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TelteVel.DAL.SQL
{
    internal static class SqlStrHelper
    {
        /// <summary>
        /// Returns the field list, everything after the first FROM, and "DISTINCT " when the
        /// query has it (else an empty string).
        /// </summary>
        static string[] SpliteSelectStr(string selectstr)
        {
            // 正则表达式解析--并适应多行和不区分大小写
            // 1~2^:先匹配select再匹配且匹配一次distinct(如果有空格要匹配) 
            // 2~$^:匹配所有.除了\n(匹配到最少)(忽略单行,忽略大小写)
            // 3~"pattern"^:以pattern结束
            string patternstr = @"\bselect\s+(distinct\s+)?(.+?)\s+from\s+(.*)";
            // Singleline lets the dot cross newlines, so multi-line statements match. The lazy
            // field group stops at the first whitespace-delimited "from". Group 3 keeps everything
            // after it, including any WHERE or ORDER BY. Example: "select distinct a, b from t"
            // gives ["a, b", "t", "DISTINCT "].
            Regex regexPat = new Regex(patternstr, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match m = regexPat.Match(selectstr);
            string distinctstr = string.Empty;
            if (m.Success)
            {
                if (m.Groups[1].Success) distinctstr = "DISTINCT ";
                return new string[] { m.Groups[2].Value.Trim(), m.Groups[3].Value.Trim(), distinctstr };
            }
            else
            {
                // If the text does not have the select ... from shape, the whole build stops here.
                throw new Exception("selectstr分析失败,ie:select...from...");
            }
        }

        /// <summary>
        /// Fills two maps keyed by lowercase alias. orgFields gets the whole trimmed field text,
        /// and orgOrderFields gets the part that can be placed in ORDER BY. The patterns are tried
        /// in order and the first match wins.
        /// </summary>
        static void AnalyseFields(string orgFieldStr, Dictionary<string, string> orgFields, Dictionary<string, string> orgOrderFields)
        {
            string[] flds = SplitFields(orgFieldStr);
            // Example: "tab.title" fails the first three patterns, because it has no "=", no "as"
            // and no space, and then matches the dot pattern with key "title" and sort
            // "tab.title". For "name = t.nm" and "t.nm as name", both key and sort are "name".
            string[] pats = { 
                                @"^\s*(?<sort>(?<key>\w+))\s*=.+$",                //等号匹配(优先)：    title = tab.titile
                                @"^.+\s+as\s+(?<sort>(?<key>\w+))\s*$",            //as匹配：            tab.title as title
                                @"^.+\s+(?<sort>(?<key>\w+))\s*$",                 //空格匹配:           tab.title title
                                @"^(?<sort>.*\.\s*(?<key>\w+)\s*)$",               //最后.   匹配:       [a] . [title] or tab.title
                                @"^\s*(?<sort>(?<key>\w+))\s*$"                    //无'.'、'='匹配：      title or tab.title
                            };
            foreach (string s in flds)
            {
                bool ismatch = false;
                foreach (string p in pats)
                {
                    Match m = Regex.Match(s, p, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (m.Success)
                    {
                        ismatch = true;
                        string fldkey = m.Groups["key"].Value.Trim().ToLower();
                        // Two fields that end with the same alias, such as "a.id" and "b.id", both
                        // give the key "id", and the second one throws.
                        if (orgFields.ContainsKey(fldkey))
                        {
                            throw new Exception(string.Format("查询字段名重复:[{0}] = [{1}]", orgFields[fldkey], s));
                        }
                        orgFields[fldkey] = m.Value.Trim();
                        orgOrderFields[fldkey] = m.Groups["sort"].Value.Trim();
                        break;
                    }
                }
                // A field that no pattern accepts throws here. An example is "count(*)" with no
                // alias, because it ends in ")" rather than a word.
                if (!ismatch)
                {
                    throw new Exception(string.Format("字段表达式分析失败:{0}", s));
                }
            }
        }

        /// <summary>
        /// Walks the text once and splits on a comma only when the stack is empty. "(" pushes a
        /// level and ")" pops one. Inside a quote only a closing quote pops, so commas and
        /// parentheses inside a literal stay where they are. Example: "a, isnull(b,0) c, 'x,y' d"
        /// yields three pieces. Only the last piece is trimmed; the earlier ones keep their spaces,
        /// which the patterns allow. An empty input yields one empty piece.
        /// </summary>
        static string[] SplitFields(string orgFieldStr)
        {
            // 把\(...,...\)看作为一个整体，而不是用逗号分开，类似括号配对。
            List<string> retstrs = new List<string>();
            string s = string.Empty;
            Stack<char> stk = new Stack<char>();
            for (int i = 0; i < orgFieldStr.Length; i++)
            {
                char c = orgFieldStr[i];
                if (stk.Count == 0)
                {
                    if (c == ',')
                    {
                        retstrs.Add(s);
                        s = string.Empty;
                    }
                    else
                    {
                        s += c;
                        if (c == '(' || c == '\'')
                        {
                            stk.Push(c);
                        }
                    }
                }
                else
                {
                    s += c;
                    char peek = stk.Peek();
                    if (peek == '\'')
                    {
                        if (c == '\'')
                        {
                            stk.Pop();
                        }
                    }
                    else
                    {
                        if (c == '(' ||  c == '\'')
                        {
                            stk.Push(c);
                        }
                        else if (c == ')')
                        {
                            stk.Pop();
                        }
                    }
                }
            }
            retstrs.Add(s.Trim());
            return retstrs.ToArray();
        }

        /// <summary>
        /// On entry, preOutFieldStr is a comma list of wanted aliases. On exit, it holds the
        /// aliases actually emitted, in enumeration order. Unknown and repeated aliases are
        /// dropped. Aliases named in the order list are added as well. Example: fields {id: "t.id",
        /// name: "name = t.nm"}, preOut "NAME, x" and order "id desc" return "name = t.nm,t.id" and
        /// set preOut to "name,id".
        /// </summary>
        static string BuildSelectFields(Dictionary<string, string> orgFields, ref string preOutFieldStr, string orderFieldStr = null)
        {
            string ret = string.Empty;
            Dictionary<string, string> selFields = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(preOutFieldStr))
            {
                string[] outflds = preOutFieldStr.Split(',');
                foreach (string s in outflds)
                {
                    string k = s.Trim().ToLower();
                    if (orgFields.ContainsKey(k) && !selFields.ContainsKey(k))
                    {
                        selFields[k] = orgFields[k];
                    }
                }
            }
            if (!string.IsNullOrEmpty(orderFieldStr))
            {
                string[] orderflds = orderFieldStr.Split(',');
                foreach (string s in orderflds)
                {
                    // The alias comes before any direction word, as BuildOrderFields reads it.
                    string k = s.Trim().ToLower().Split(' ')[0];
                    if (orgFields.ContainsKey(k) && !selFields.ContainsKey(k))
                    {
                        selFields[k] = orgFields[k];
                    }
                }
            }
            preOutFieldStr = string.Empty;
            if (selFields.Count == 0)
            {
                // When nothing matched, this falls back to the orgFields instance itself, so every
                // analysed field is emitted and preOutFieldStr lists every alias.
                selFields = orgFields;
            }
            foreach (KeyValuePair<string, string> kv in selFields)
            {
                if (string.IsNullOrEmpty(ret))
                {
                    ret = kv.Value;
                }
                else
                {
                    ret = ret + "," + kv.Value;
                }
                if (string.IsNullOrEmpty(preOutFieldStr))
                {
                    preOutFieldStr = kv.Key;
                }
                else
                {
                    preOutFieldStr = preOutFieldStr + "," + kv.Key;
                }
            }
            return ret;
        }

        /// <summary>
        /// Each entry is an alias, optionally followed by more words. With several words the last
        /// one must be exactly "asc" or "desc", or the entry is skipped. Example: "Title DESC"
        /// gives "tab.title desc". An empty result makes BuildSelectStr leave out ORDER BY.
        /// </summary>
        static string BuildOrderFields(Dictionary<string, string> orgOrderFields, string preOrderStr)
        {
            string ret = string.Empty;
            Dictionary<string, string> selFields = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(preOrderStr))
            {
                string[] orderflds = preOrderStr.Split(',');
                foreach (string s in orderflds)
                {
                    string k = s.Trim().ToLower();
                    string[] kv = k.Split(' ');
                    if (kv.Length > 1)
                    {
                        k = kv[0];
                        string sort = kv[kv.Length - 1];
                        if (orgOrderFields.ContainsKey(k) && !selFields.ContainsKey(k) &&
                            (sort == "asc" || sort == "desc"))
                        {
                            selFields[k] = orgOrderFields[k] + " " + sort;
                        }
                    }
                    else
                    {
                        if (orgOrderFields.ContainsKey(k) && !selFields.ContainsKey(k))
                        {
                            selFields[k] = orgOrderFields[k];
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, string> kv in selFields)
            {
                if (string.IsNullOrEmpty(ret))
                {
                    ret = kv.Value;
                }
                else
                {
                    ret = ret + "," + kv.Value;
                }
            }
            return ret;
        }

        public static string BuildSelectStr(string orgSelectStr, ref string preOutFieldStr, string orgWhereStr, string preOrderStr, int pageindex, int pagesize)
        {
            //解析分割select字符串
            string[] tpstrs = SpliteSelectStr(orgSelectStr);
            string fields_now = tpstrs[0];
            string tables_now = tpstrs[1];

            //拆分查询字段
            Dictionary<string, string> orgFields = new Dictionary<string, string>();
            Dictionary<string, string> orgOrderFields = new Dictionary<string, string>();
            AnalyseFields(fields_now, orgFields, orgOrderFields);

            // This must run before the paging branch, because that branch builds its outer selects
            // from the updated preOutFieldStr.
            string retstr = BuildSelectFields(orgFields, ref preOutFieldStr, preOrderStr);
            string orderstr = BuildOrderFields(orgOrderFields, preOrderStr);


            retstr = retstr + " FROM " + tables_now;
            if (!string.IsNullOrEmpty(orgWhereStr))
            {
                retstr = retstr + " WHERE " + orgWhereStr;
            }
            if (!string.IsNullOrEmpty(orderstr))
            {
                retstr = retstr + " ORDER BY " + orderstr;
            }
            // Paging with pageindex counted from 1. Example: pageindex 3 and pagesize 20 take the
            // first 60 ordered rows, number them 1 to 60 in #tmp_sorttable, and return rows 41 to
            // 60. The three batches are separated by CRLF, and the last one drops the temp table.
            if (pageindex > 0 && pagesize > 0)
            {
                //分页方法良
                retstr = "SELECT " + tpstrs[2] + "TOP " + (pageindex * pagesize).ToString() + " " + retstr;
                retstr = "SELECT RowNumber = IDENTITY(INT,1, 1)," + preOutFieldStr + " INTO #tmp_sorttable FROM (" + retstr + ") a\r\nSELECT TOP " + pagesize.ToString() + " " + preOutFieldStr + " FROM #tmp_sorttable WHERE RowNumber > " + (pagesize * (pageindex - 1)).ToString() +
" ORDER BY RowNumber\r\nDROP TABLE #tmp_sorttable";
            }
            else if(pageindex<=0 && pagesize>0)
            {
                retstr = "SELECT " + tpstrs[2] + "TOP " + pagesize + " " + retstr;
            }
            else
            {
                // Otherwise, including when pagesize is zero or less, no TOP is added and every
                // row is returned.
                retstr = "SELECT " + tpstrs[2] + retstr;
            }
            return retstr;
        }
    }
}
