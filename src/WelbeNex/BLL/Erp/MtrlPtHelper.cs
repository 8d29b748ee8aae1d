/*
 * Builds a finished-goods requirement analysis for one run id (pid) and can later turn its result
 * into a sales forecast task. ExecMtrlPtAsync first clears that pid's rows in u_tmp_mtrl_pt (one
 * per component), u_tmp_mtrl_ptmx (one per product) and u_tmp_mtrl_ptpackmx (component/product
 * pairs). It then finds each component's surplus or shortage, packs surplus into whole products,
 * tops up leftovers to whole products, and fills in stock and in-production figures.
 * MtrlPtToSaletask reads the rows with a positive realQty, writes a u_SaleTask header, its detail
 * lines and dispatch lines, and marks the u_tmp_mtrl_pt_plancode row as confirmed. Both methods
 * send every statement through the one shared cmd, so each step resets its text and parameters
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using TelteVel.DAL.SQL;
using WelbeNex.Com.ModelErp;
using WelbeNex.DAL2.Modle;

namespace WelbeNex.BLL.Erp
{
    /// <summary>
    /// Sealed helper whose only state is the cmd command it inherits from HelperBase. Both methods
    /// report a failed check by returning false and putting a message in arg_msg.
    /// </summary>
    sealed class MtrlPtHelper : HelperBase
    {

        /// <summary>
        /// 成品需求分析表计算(1计算并换包件2换包件到成品)
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public bool ExecMtrlPtAsync(int pid, int scid, string mtrlidsStr, ref string arg_msg)
        {
            // The sixty-second timeout covers every statement below, because all of them reuse
            // this command. The three deletes clear this pid's earlier results so that a rerun
            // starts from empty tables. They must come before any insert, because later steps
            // match rows by pid alone and would otherwise mix old and new rows.
            cmd.CommandTimeout = 60;

            //清除历史记录
            cmd.CommandText = @"delete u_tmp_mtrl_pt where pid = @pid";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            cmd.CommandText = @"delete u_tmp_mtrl_ptmx where pid = @pid";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            cmd.CommandText = @"delete u_tmp_mtrl_ptpackmx where pid = @pid";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            //1 主表【选中】
            cmd.CommandText = @"
INSERT INTO u_tmp_mtrl_pt(pid, mtrlid, ckqty) 
SELECT @pid, u_mtrldef.mtrlid,
        ISNULL(vvv_avail.availqty,0) - ISNULL(vvv_require.rqqty,0) AS ckqty 
FROM u_mtrldef
LEFT OUTER JOIN
    (SELECT SUM(availqty) AS availqty,
            MtrlID
        FROM uv_mtrl_avail_mx_all
        WHERE (ifbj = 0 and scid = @scid)
        GROUP BY MtrlID) AS vvv_avail ON vvv_avail.MtrlID = u_mtrldef.mtrlid 
LEFT OUTER JOIN
    (SELECT SUM(rqqty) AS rqqty,
            MtrlID
        FROM uv_mtrl_require_mx
        WHERE (ifbj = 0 and scid = @scid)
        GROUP BY MtrlID) AS vvv_require ON vvv_require.MtrlID = u_mtrldef.mtrlid 
WHERE (u_mtrldef.ifpack > 0)";
            // An optional comma list of product ids narrows step 1 to components that appear in
            // those products' recipes. Each piece is trimmed and kept only if it parses as an int,
            // so "12, x ,30" yields 12,30, and the SQL text is rebuilt from those ints. If nothing
            // parses, the list becomes NULL, and IN (NULL) matches no row, so no component is
            // selected. A null or empty string skips the filter and selects every packed
            // component.
            if (!String.IsNullOrEmpty(mtrlidsStr))
            {
                List<int> mtrlidList = new List<int>();
                foreach (string mtrlidPart in mtrlidsStr.Split(','))
                {
                    int mtrlidValue;
                    if (int.TryParse(mtrlidPart.Trim(), out mtrlidValue))
                    {
                        mtrlidList.Add(mtrlidValue);
                    }
                }
                string safeMtrlids = mtrlidList.Count > 0 ? string.Join(",", mtrlidList) : "NULL";
                // The clause is appended after the existing WHERE (u_mtrldef.ifpack > 0), so both
                // conditions must hold.
                cmd.CommandText += " and u_mtrldef.mtrlid in (select SonMtrlid from u_PrdPF where mtrlid in (" + safeMtrlids + "))";
            }
            // Step 1 writes one row per material with ifpack > 0. Its ckqty is the summed
            // available quantity minus the summed requirement for this scid with ifbj = 0, and
            // each sum counts as 0 when the material has no rows in that view. Example: available
            // 8 and required 11 give ckqty -3, a shortage; available 10 and required 3 give 7, a
            // surplus.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.Parameters.AddWithValue("@scid", scid);
            cmd.ExecuteNonQuery();

            //2 更新addsaleqty
            cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt SET addsaleqty = - ckqty WHERE ckqty < 0 and pid = @pid";
            // Step 2 splits ckqty by sign. A shortage becomes a positive addsaleqty (-3 gives 3),
            // and a surplus is copied into notptqty, the pool that step 3 packs into whole
            // products. Rows with ckqty 0 are touched by neither update.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt SET notptqty = ckqty WHERE ckqty > 0 and pid = @pid";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            //3 拆成品ptqty
            string sqlFrom = @"
SELECT DISTINCT 
    u_mtrl_pf.mtrlid,
    u_mtrl_pf.pfcode,
    rtrim(u_mtrldef.mtrlcode) as mtrlcode 
FROM u_tmp_mtrl_pt
    INNER JOIN u_PrdPF ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid
    INNER JOIN u_mtrl_pf ON u_PrdPF.mtrlid = u_mtrl_pf.Mtrlid
        AND u_PrdPF.pfcode = u_mtrl_pf.pfcode
        AND u_mtrl_pf.Ifdft = 1
    INNER JOIN u_mtrldef ON u_PrdPF.mtrlid = u_mtrldef.mtrlid
        AND u_mtrldef.ifpackpro > 0
        AND u_mtrldef.ifpack = 0";
            // Step 3 lists each product (ifpackpro > 0, ifpack = 0) whose default recipe (Ifdft =
            // 1) holds at least one component with a surplus in this pid. There is one row per
            // product and recipe code, sorted so that the packing order is fixed.
            string sqlWhere = "u_tmp_mtrl_pt.ckqty > 0 and pid = @pid";
            Dictionary<string, object> parm = new Dictionary<string, object>() { { "@pid", pid } };
            string sqlFields = "u_mtrldef.mtrlcode";
            string sqlSort = "mtrlid,pfcode,mtrlcode";

            List<MtrlPf> mtrlPfList = new List<MtrlPf>();
            DbSqlHelper.SelectJoin<SqlCommand, MtrlPf>(cmd, sqlFrom, sqlWhere, parm, sqlSort, sqlFields, 0, 0, mtrlPfList);

            decimal sqty = 0;
            int rcnt = 0;
            foreach (MtrlPf mtrlPf in mtrlPfList)
            {
                // The number of whole products the remaining surplus can build is the smallest
                // floor(notptqty / Sonscale) over the recipe's components in u_tmp_mtrl_pt.
                // Example: A has 10 left at scale 2 (5 sets) and B has 7 left at scale 3 (2 sets),
                // so sqty is 2. The query runs inside the loop because the update below lowers
                // notptqty, so a later product only gets what earlier ones left of a shared
                // component. ISNULL turns an empty match into 0, which keeps DBNull out of the
                // decimal cast.
                cmd.CommandText = @"
SELECT ISNULL(MIN(FLOOR(u_tmp_mtrl_pt.notptqty / u_PrdPF.Sonscale)),0)
FROM u_PrdPF INNER JOIN u_tmp_mtrl_pt ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid 
WHERE u_PrdPF.mtrlid = @mtrlid and pid = @pid 
AND u_PrdPF.pfcode = @pfcode";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@mtrlid", mtrlPf.Mtrlid);
                cmd.Parameters.AddWithValue("@pid", pid);
                cmd.Parameters.AddWithValue("@pfcode", mtrlPf.pfcode);
                sqty = (decimal)cmd.ExecuteScalar();
                // Zero means some component cannot fill even one product, so nothing is recorded
                // for this product in this pass.
                if (sqty > 0)
                {
                    u_tmp_mtrl_ptmx modelsave = new u_tmp_mtrl_ptmx()
                    {
                        pid = pid,
                        mtrlid = mtrlPf.Mtrlid.Value,
                        ptqty = sqty
                    };
                    // The product is inserted here once with its packed count. The insert must
                    // report exactly one row, or the method stops with code 05.
                    rcnt = DbSqlHelper.Insert<SqlCommand, u_tmp_mtrl_ptmx>(cmd, "u_tmp_mtrl_ptmx", null, modelsave, "pid,mtrlid,ptqty");
                    if (rcnt != 1)
                    {
                        arg_msg = string.Format("05:写入产品配套信息失败,r[{0}]p[{1}],m[{2}]", rcnt, pid, mtrlPf.Mtrlid);
                        return false;
                    }
                    // Every component of the recipe moves Sonscale × ptqty from notptqty to ptqty
                    // and appends "productcode count," to dscrp. With scale 2 and ptqty 2, A goes
                    // from 10 to 6 in notptqty, gains 4 in ptqty, and dscrp gains for example "P01
                    // 2,".
                    cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt 
SET notptqty = notptqty - u_PrdPF.Sonscale * @ptqty, 
    ptqty = ptqty + u_PrdPF.Sonscale * @ptqty,
    dscrp = u_tmp_mtrl_pt.dscrp + @mtrlcode + ' ' + CONVERT(varchar(2000), floor(@ptqty)) + ',' 
FROM u_PrdPF 
    INNER JOIN u_tmp_mtrl_pt ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid 
WHERE u_PrdPF.mtrlid = @mtrlid and pid = @pid
    AND u_PrdPF.pfcode = @pfcode";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ptqty", sqty);
                    cmd.Parameters.AddWithValue("@mtrlcode", mtrlPf.mtrlcode);
                    cmd.Parameters.AddWithValue("@mtrlid", mtrlPf.Mtrlid);
                    cmd.Parameters.AddWithValue("@pid", pid);
                    cmd.Parameters.AddWithValue("@pfcode", mtrlPf.pfcode);
                    cmd.ExecuteNonQuery();
                }
            }

            //4 缺料不足1成品的转补【仍有缺料】
            cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt SET finalnotptqty = notptqty WHERE notptqty > 0 and pid = @pid";
            // Step 4 copies whatever surplus is still left into finalnotptqty, the amount the
            // top-up pass works from; notptqty itself is left as it is.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            sqlFrom = @"
SELECT DISTINCT 
    u_mtrl_pf.mtrlid,
    u_mtrl_pf.pfcode,
    RTRIM(u_mtrldef.mtrlcode) as mtrlcode 
FROM u_tmp_mtrl_pt
    INNER JOIN u_PrdPF ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid
    INNER JOIN u_mtrl_pf ON u_PrdPF.mtrlid = u_mtrl_pf.Mtrlid
        AND u_PrdPF.pfcode = u_mtrl_pf.pfcode
        AND u_mtrl_pf.Ifdft = 1
    INNER JOIN u_mtrldef ON u_PrdPF.mtrlid = u_mtrldef.mtrlid
        AND u_mtrldef.ifpackpro > 0
        AND u_mtrldef.ifpack = 0";
            // This is the same product query as step 3, now limited to components that still hold
            // leftover surplus. It reuses parm, which still holds only @pid.
            sqlWhere = "u_tmp_mtrl_pt.notptqty > 0 and pid = @pid";
            sqlFields = "u_mtrldef.mtrlcode";
            sqlSort = "mtrlid,pfcode,mtrlcode";
            mtrlPfList = new List<MtrlPf>();
            DbSqlHelper.SelectJoin<SqlCommand, MtrlPf>(cmd, sqlFrom, sqlWhere, parm, sqlSort, sqlFields, 0, 0, mtrlPfList);

            decimal ptqty2 = 0;
            foreach (MtrlPf mtrlPf in mtrlPfList)
            {
                // The top-up count is the largest ceiling(finalnotptqty / Sonscale) over the
                // recipe's components, so one more batch of products absorbs every leftover.
                // Example: A has 1 left at scale 2 (ceiling 0.5 = 1) and B has 4 left at scale 3
                // (ceiling 1.33 = 2), so ptqty2 is 2. The update below zeroes finalnotptqty, so a
                // shared component's leftover is counted only for the first product that reaches
                // it.
                cmd.CommandText = @"
SELECT ISNULL(MAX(CEILING(u_tmp_mtrl_pt.finalnotptqty / u_PrdPF.Sonscale)),0) 
FROM u_PrdPF INNER JOIN u_tmp_mtrl_pt ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid 
WHERE u_PrdPF.mtrlid = @mtrlid AND u_PrdPF.pfcode = @pfcode and pid = @pid";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@mtrlid", mtrlPf.Mtrlid);
                cmd.Parameters.AddWithValue("@pfcode", mtrlPf.pfcode);
                cmd.Parameters.AddWithValue("@pid", pid);
                ptqty2 = (decimal)cmd.ExecuteScalar();
                if (ptqty2 > 0)
                {
                    //更新或写入addptqty【补成品】
                    cmd.CommandText = @"
UPDATE u_tmp_mtrl_ptmx SET addptqty = addptqty + @addptqty WHERE mtrlid = @mtrlid and pid = @pid";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@addptqty", ptqty2);
                    cmd.Parameters.AddWithValue("@mtrlid", mtrlPf.Mtrlid);
                    cmd.Parameters.AddWithValue("@pid", pid);
                    // A product that already got a row in step 3 adds the extra count to it. A
                    // result of 0 means no such row exists yet, so one is inserted that carries
                    // only addptqty, and the method stops with code 06 unless exactly one row is
                    // written.
                    rcnt = cmd.ExecuteNonQuery();
                    if (rcnt == 0)
                    {
                        u_tmp_mtrl_ptmx modelsave = new u_tmp_mtrl_ptmx()
                        {
                            pid = pid,
                            mtrlid = mtrlPf.Mtrlid.Value,
                            addptqty = ptqty2
                        };
                        rcnt = DbSqlHelper.Insert<SqlCommand, u_tmp_mtrl_ptmx>(cmd, "u_tmp_mtrl_ptmx", null, modelsave, "pid,mtrlid,addptqty");
                        if (rcnt != 1)
                        {
                            arg_msg = string.Format("06:写入产品配套信息失败,r[{0}]p[{1}],m[{2}]", rcnt, pid, mtrlPf.Mtrlid);
                            return false;
                        }
                    }
                    // Every component of that recipe is raised to Sonscale × ptqty2. Its addptqty
                    // grows by that amount less its own finalnotptqty, which is then set to 0.
                    // Continuing the example, A gains 2×2−1 = 3 and B gains 3×2−4 = 2, while a
                    // component at scale 1 with finalnotptqty 0 gains 2. dscrp gains
                    // "productcode+extra/count,", here "P01+3/2," for A, and the pack section
                    // below parses the number between + and / back out of this text.
                    cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt 
SET addptqty = addptqty + u_PrdPF.Sonscale * @addptqty - u_tmp_mtrl_pt.finalnotptqty,
    finalnotptqty = 0,
    dscrp = u_tmp_mtrl_pt.dscrp 
		+ @mtrlcode
		+ '+' 
		+ CONVERT(varchar(2000), FLOOR(u_PrdPF.Sonscale * @addptqty - u_tmp_mtrl_pt.finalnotptqty))
		+ '/'
		+ CONVERT(varchar(2000), floor(@addptqty))
		+ ',' 
FROM u_PrdPF 
    INNER JOIN u_tmp_mtrl_pt ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid 
WHERE u_PrdPF.mtrlid = @mtrlid AND u_PrdPF.pfcode = @pfcode and pid = @pid";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@addptqty", ptqty2);
                    cmd.Parameters.AddWithValue("@mtrlcode", mtrlPf.mtrlcode);
                    cmd.Parameters.AddWithValue("@mtrlid", mtrlPf.Mtrlid);
                    cmd.Parameters.AddWithValue("@pfcode", mtrlPf.pfcode);
                    cmd.Parameters.AddWithValue("@pid", pid);
                    cmd.ExecuteNonQuery();
                }
            }

            //--5 将上述未入ptqty的成品写入ptqty【未拆任何包件(original)】
            cmd.CommandText = @"
INSERT INTO u_tmp_mtrl_ptmx (pid, mtrlid)
SELECT distinct @pid, u_PrdPF.mtrlid
FROM u_tmp_mtrl_pt
	INNER JOIN u_PrdPF ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid
	INNER JOIN u_mtrl_pf ON u_PrdPF.mtrlid = u_mtrl_pf.Mtrlid 
		AND u_PrdPF.pfcode = u_mtrl_pf.pfcode 
		AND u_mtrl_pf.Ifdft = 1
	INNER JOIN u_mtrldef ON u_PrdPF.mtrlid = u_mtrldef.mtrlid 
		AND u_mtrldef.ifpackpro > 0 
		AND u_mtrldef.ifpack = 0
WHERE pid = @pid AND u_PrdPF.mtrlid NOT IN (SELECT mtrlid FROM u_tmp_mtrl_ptmx WHERE pid = @pid)
GROUP BY u_PrdPF.mtrlid
HAVING SUM(ABS(u_tmp_mtrl_pt.ckqty)) = 0";
            // Step 5 adds a product row for each product not yet listed for this pid whose recipe
            // components all have ckqty 0. The sum of absolute values is 0 only if every one of
            // them is 0. Only pid and mtrlid are written.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            //--6 将未入ptqty的成品写入ptqty【拆了件(new)】
            cmd.CommandText = @"
INSERT INTO u_tmp_mtrl_ptmx (pid, mtrlid)
SELECT distinct @pid, u_PrdPF.mtrlid
FROM u_tmp_mtrl_pt
	INNER JOIN u_PrdPF ON u_tmp_mtrl_pt.mtrlid = u_PrdPF.SonMtrlid
	INNER JOIN u_mtrl_pf ON u_PrdPF.mtrlid = u_mtrl_pf.Mtrlid 
		AND u_PrdPF.pfcode = u_mtrl_pf.pfcode 
		AND u_mtrl_pf.Ifdft = 1
	INNER JOIN u_mtrldef ON u_PrdPF.mtrlid = u_mtrldef.mtrlid 
		AND u_mtrldef.ifpackpro > 0 
		AND u_mtrldef.ifpack = 0
WHERE pid = @pid AND u_PrdPF.mtrlid NOT IN (SELECT mtrlid FROM u_tmp_mtrl_ptmx WHERE pid = @pid)
GROUP BY u_PrdPF.mtrlid";
            // Step 6 then adds every remaining product that a component of this pid reaches
            // through a default recipe, whatever its ckqty. After this step, each such product has
            // a row in u_tmp_mtrl_ptmx, so the stock update at the end covers it.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();


            // finalckqty
            cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt SET finalckqty = ckqty + addsaleqty + addptqty where pid = @pid";
            // finalckqty is the component's balance after the planned additions. Example: ckqty -3
            // with addsaleqty 3 and addptqty 1 gives 1.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            // 拆分配套
            // 2 结果入结果表
            cmd.CommandText = @"
INSERT INTO u_tmp_mtrl_ptpackmx (pid, mtrlid, pmtrlid) 
SELECT distinct @pid, u_tmp_mtrl_pt.mtrlid, u_tmp_mtrl_ptmx.mtrlid AS pmtrlid 
FROM u_tmp_mtrl_ptmx
    INNER JOIN u_PrdPF ON u_tmp_mtrl_ptmx.mtrlid = u_PrdPF.mtrlid
    INNER JOIN u_mtrl_pf ON u_PrdPF.mtrlid = u_mtrl_pf.Mtrlid AND u_PrdPF.pfcode = u_mtrl_pf.pfcode
    INNER JOIN u_tmp_mtrl_pt ON u_PrdPF.SonMtrlid = u_tmp_mtrl_pt.mtrlid 
WHERE u_mtrl_pf.Ifdft = 1 AND u_tmp_mtrl_ptmx.pid = @pid AND u_tmp_mtrl_pt.pid = @pid";
            // Pairs each component with each product row whose default recipe uses it, and
            // distinct keeps one row per pair. The quantity columns of these pair rows are filled
            // by the next steps.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            // 3 更新配套addptqty
            sqlFrom = @"
SELECT
    u_tmp_mtrl_ptpackmx.pmtrlid as mtrlid_p
    ,u_tmp_mtrl_ptpackmx.mtrlid
    ,RTRIM(u_mtrldef_p.mtrlcode) AS mtrlcode_p
    ,u_tmp_mtrl_pt.dscrp 
FROM u_tmp_mtrl_ptpackmx
    INNER JOIN u_mtrldef AS u_mtrldef_p ON u_tmp_mtrl_ptpackmx.pmtrlid = u_mtrldef_p.mtrlid
    INNER JOIN u_tmp_mtrl_pt ON u_tmp_mtrl_ptpackmx.mtrlid = u_tmp_mtrl_pt.mtrlid";
            // Section 3 reads, for each pair whose component received a top-up (addptqty > 0), the
            // product's trimmed code and the dscrp text that step 4 built for the component.
            sqlWhere = "u_tmp_mtrl_pt.addptqty > 0 AND u_tmp_mtrl_ptpackmx.pid = @pid AND u_tmp_mtrl_pt.pid = @pid";
            sqlFields = "mtrlid_p,mtrlid,mtrlcode_p,dscrp";
            List<TmpMtrlPt> mtrlPtList = new List<TmpMtrlPt>();
            DbSqlHelper.SelectJoin<SqlCommand, TmpMtrlPt>(cmd, sqlFrom, sqlWhere, parm, String.Empty, sqlFields, 0, 0, mtrlPtList);

            string p_sqlfilter = "pid,mtrlid,pmtrlid";
            foreach (TmpMtrlPt item in mtrlPtList)
            {
                int p_index = 0;
                int p_index2 = 0;
                // A product's top-up amount is recovered from dscrp: find "code+", then the next
                // "/", and parse what lies between them. Example: dscrp "P01 2,P01+3/2," with code
                // P01 gives index 6 for "P01+" and index 11 for "/", so Substring(10, 1) is "3".
                // The length check rejects an empty number, and a failed parse leaves 0 so the
                // pair is skipped. Only the first "code+" in the text is used.
                if (!String.IsNullOrEmpty(item.dscrp) && item.dscrp.Contains(item.mtrlcode_p + "+"))
                {
                    p_index = item.dscrp.IndexOf(item.mtrlcode_p + "+");
                    p_index2 = item.dscrp.IndexOf("/", p_index);
                    if (p_index >= 0 && p_index2 > (p_index + item.mtrlcode_p.Length + 1))
                    {
                        decimal addptqty = 0;
                        decimal.TryParse(item.dscrp.Substring(p_index + item.mtrlcode_p.Length + 1, p_index2 - p_index - item.mtrlcode_p.Length - 1), out addptqty);
                        if (addptqty > 0)
                        {
                            u_tmp_mtrl_ptpackmx model_p4 = new u_tmp_mtrl_ptpackmx()
                            {
                                pid = pid,
                                pmtrlid = item.mtrlid_p.Value,
                                mtrlid = item.mtrlid.Value,
                                addptqty = addptqty
                            };
                            // The update is keyed on pid, mtrlid and pmtrlid and writes only
                            // addptqty. It must hit exactly one pair row, or the method stops with
                            // code 08.
                            rcnt = DbSqlHelper.Update<SqlCommand, u_tmp_mtrl_ptpackmx>(cmd, "u_tmp_mtrl_ptpackmx", null, model_p4, p_sqlfilter, "addptqty");
                            if (rcnt != 1)
                            {
                                arg_msg = string.Format("08:更新配套明细信息失败(addptqty),r[{0}]p[{1}],mp[{2}],m[{3}]", rcnt, pid, item.mtrlid_p, item.mtrlid);
                                return false;
                            }
                        }
                    }
                }
            }

            // 4.1 更新配套addsaleqty【独立包件,addsaleqty按独立包件売友预测单计算(选中状态下)】
            cmd.CommandText = @"
SELECT mtrlid ,addsaleqty 
FROM u_tmp_mtrl_pt 
WHERE addsaleqty > 0 AND pid = @pid
    AND mtrlid IN (
        SELECT mtrlid FROM (
            SELECT mtrlid ,COUNT(0) AS cnt
            FROM u_tmp_mtrl_ptpackmx
            WHERE pid = @pid
            GROUP BY mtrlid
            HAVING COUNT(0) = 1) AS tmp)";
            // Section 4.1 takes short components (addsaleqty > 0) that belong to exactly one
            // product pair in this pid and copies their shortfall onto that one pair row. The rows
            // are read into a list and the reader is disposed before any update runs, because the
            // same command cannot execute again while its reader is open.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            List<TmpMtrlPt> mtrlPtList2 = new List<TmpMtrlPt>();
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    mtrlPtList2.Add(new TmpMtrlPt() { mtrlid = Convert.ToInt32(dr["mtrlid"]), addsaleqty = Convert.ToDecimal(dr["addsaleqty"]) });
                }
            }
            foreach (TmpMtrlPt item in mtrlPtList2)
            {
                cmd.CommandText = @"
UPDATE u_tmp_mtrl_ptpackmx 
SET addsaleqty = @addsaleqty 
WHERE pid = @pid AND mtrlid = @mtrlid";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@addsaleqty", item.addsaleqty);
                cmd.Parameters.AddWithValue("@pid", pid);
                cmd.Parameters.AddWithValue("@mtrlid", item.mtrlid);
                rcnt = cmd.ExecuteNonQuery();
                // The component appears in exactly one pair row, so any result other than one
                // updated row stops the method with code 08.
                if (rcnt != 1)
                {
                    arg_msg = string.Format("08:更新配套明细信息失败(独立包件addsaleqty),r[{0}]p[{1}],m[{2}]", rcnt, pid, item.mtrlid);
                    return false;
                }
            }


            // 4.2 更新配套addsaleqty【通用包件的话,写入一行与主件相同，addsaleqty为addsaleqty】
            cmd.CommandText = @"
SELECT mtrlid ,addsaleqty 
FROM u_tmp_mtrl_pt 
WHERE addsaleqty > 0 AND pid = @pid
    AND mtrlid IN (
        SELECT mtrlid FROM (
            SELECT mtrlid ,COUNT(0) AS cnt
            FROM u_tmp_mtrl_ptpackmx
            WHERE pid = @pid
            GROUP BY mtrlid
            HAVING COUNT(0) > 1) AS tmp)";
            // Section 4.2 handles short components shared by more than one product. The shortfall
            // is not split across those products; one more pair row is added whose pmtrlid is the
            // component itself, holding the full addsaleqty.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            List<TmpMtrlPt> mtrlPtList3 = new List<TmpMtrlPt>();
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    mtrlPtList3.Add(new TmpMtrlPt() { mtrlid = Convert.ToInt32(dr["mtrlid"]), addsaleqty = Convert.ToDecimal(dr["addsaleqty"]) });
                }
            }
            // This field list also names addsaleqty, so the insert writes it alongside the three
            // keys. A write that does not insert exactly one row stops the method with code 08.
            p_sqlfilter = "pid,mtrlid,pmtrlid,addsaleqty";
            foreach (TmpMtrlPt item in mtrlPtList3)
            {
                u_tmp_mtrl_ptpackmx model_p5 = new u_tmp_mtrl_ptpackmx()
                {
                    pid = pid,
                    mtrlid = item.mtrlid.Value,
                    pmtrlid = item.mtrlid.Value,
                    addsaleqty = item.addsaleqty
                };
                rcnt = DbSqlHelper.Insert<SqlCommand, u_tmp_mtrl_ptpackmx>(cmd, "u_tmp_mtrl_ptpackmx", null, model_p5, p_sqlfilter);
                if (rcnt != 1)
                {
                    arg_msg = string.Format("08:写入配套明细信息(通用包件)失败,r[{0}]p[{1}],m[{2}]", rcnt, pid, item.mtrlid);
                    return false;
                }
            }

            // 销售任务单和独立仓占用备注信息
            cmd.CommandText = @"
UPDATE u_tmp_mtrl_pt 
SET
    salerqqty = ISNULL(vvv_salerq.rqqty, 0), 
    wareqty = ISNULL(vvv_ware.wareavailqty, 0), 
    planqty = ISNULL(vvv_plan.planavailqty, 0)
FROM 
u_tmp_mtrl_pt 
    LEFT OUTER JOIN
        (SELECT ISNULL(SUM(rqqty), 0) AS rqqty, MtrlID
        FROM uv_mtrl_require_mx
        WHERE (ifbj = 0) AND (scid = @scid) AND (rqtype = 1)
        GROUP BY MtrlID) AS vvv_salerq ON u_tmp_mtrl_pt.mtrlid = vvv_salerq.MtrlID 
    LEFT OUTER JOIN
        (SELECT ISNULL(SUM(availqty), 0) AS wareavailqty, MtrlID
        FROM uv_mtrl_avail_mx_all
        WHERE (ifbj = 0) AND (scid = @scid) AND (availtype = 0)
        GROUP BY MtrlID) AS vvv_ware ON u_tmp_mtrl_pt.mtrlid = vvv_ware.MtrlID 
    LEFT OUTER JOIN
        (SELECT ISNULL(SUM(availqty), 0) AS planavailqty, MtrlID
        FROM uv_mtrl_avail_mx_all AS uv_mtrl_avail_mx_all_1
        WHERE (ifbj = 0) AND (scid = @scid) AND (availtype <> 0)
        GROUP BY MtrlID) AS vvv_plan ON u_tmp_mtrl_pt.mtrlid = vvv_plan.MtrlID 
WHERE (u_tmp_mtrl_pt.pid = @pid)";
            // Fills display figures per component for this scid. salerqqty sums requirements of
            // rqtype 1, wareqty sums availability of availtype 0, and planqty sums availability of
            // any other type. Each is 0 when the component has no matching rows.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@scid", scid);
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();


            //--6 更新主表mrp库存信息及在产计划量信息
            cmd.CommandText = @"
UPDATE u_tmp_mtrl_ptmx
SET kucun = ISNULL(vvv_cal.kucun_cal,0)
	,zaichan = ISNULL(vvv_cal.zaichan_cal,0)
FROM u_tmp_mtrl_ptmx
INNER JOIN (
	SELECT vvv_ptmx.pid
		,vvv_ptmx.mtrlid
		,zaichan_cal = ISNULL((
			SELECT SUM(orderqty - acmpqty - stopqty) AS orderqty
			FROM u_Order_ml
			WHERE (u_Order_ml.STATUS = 1) AND (u_Order_ml.mtrlid = vvv_ptmx.mtrlid) AND (u_Order_ml.scid = @scid)
			), 0)
		,kucun_cal = 
			CASE WHEN u_mtrldef_pro.ifpackpro <> 0 THEN 
				ISNULL((SELECT MIN(FLOOR(vvv_sum.availqty / vvv_div_PrdPF.Sonscale))
				FROM u_PrdPF AS vvv_div_PrdPF, u_mtrl_pf AS vvv_div_mtrl_pf
					,(
						SELECT SUM(noallocqty - noauditingqty) AS availqty
							,u_mtrlware.mtrlid
						FROM u_mtrlware ,u_storage
						WHERE u_mtrlware.mtrlid IN (
								SELECT SonMtrlid
								FROM u_PrdPF AS vvv_sum_PrdPF ,u_mtrl_pf AS vvv_sum_mtrl_pf
								WHERE vvv_sum_PrdPF.mtrlid = vvv_ptmx.mtrlid 
									AND vvv_sum_mtrl_pf.Ifdft = 1 
									AND vvv_sum_mtrl_pf.Mtrlid = vvv_sum_PrdPF.mtrlid 
									AND vvv_sum_mtrl_pf.pfcode = vvv_sum_PrdPF.pfcode
								) 
							AND u_mtrlware.storageid = u_storage.storageid 
							AND u_storage.ifmrp = 1 
							AND u_storage.scid = @scid
						GROUP BY u_mtrlware.mtrlid
					) AS vvv_sum
				WHERE vvv_div_PrdPF.mtrlid = vvv_ptmx.mtrlid 
					AND vvv_div_PrdPF.SonMtrlid = vvv_sum.mtrlid 
					AND vvv_div_mtrl_pf.Ifdft = 1 
					AND vvv_div_mtrl_pf.pfcode = vvv_div_PrdPF.pfcode 
					AND vvv_div_mtrl_pf.Mtrlid = vvv_div_PrdPF.mtrlid
				), 0) 
			ELSE 
				ISNULL((SELECT SUM(noallocqty - noauditingqty)
				FROM u_mtrlware, u_storage
				WHERE u_mtrlware.storageid = u_storage.storageid 
					AND u_storage.ifmrp = 1 
					AND u_storage.scid = @scid
                    AND u_mtrlware.mtrlid = vvv_ptmx.mtrlid 
				), 0) 
			END
	FROM u_tmp_mtrl_ptmx AS vvv_ptmx
		,u_mtrldef AS u_mtrldef_pro
	WHERE vvv_ptmx.pid = @pid AND vvv_ptmx.mtrlid = u_mtrldef_pro.mtrlid
	) AS vvv_cal ON u_tmp_mtrl_ptmx.pid = vvv_cal.pid AND u_tmp_mtrl_ptmx.mtrlid = vvv_cal.mtrlid
WHERE u_tmp_mtrl_ptmx.pid = @pid";
            // Last, every product row gets two figures. zaichan is the open quantity (orderqty −
            // acmpqty − stopqty) of status-1 orders in this scid. kucun is stock in storages
            // flagged ifmrp for this scid, where stock is noallocqty − noauditingqty. For a
            // product with ifpackpro set, kucun counts complete sets as the smallest floor(stock /
            // Sonscale) over its default recipe; for example, A 10 at scale 2 and B 9 at scale 3
            // give min(5, 3) = 3. Other products use their own stock sum. Both figures fall back
            // to 0.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@scid", scid);
            cmd.Parameters.AddWithValue("@pid", pid);
            cmd.ExecuteNonQuery();

            // Reaching this point means every row-count check above passed.
            return true;
        }

        /// <summary>
        /// 将拆配套后的表信息转到生产建议[销售预测单]
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="arg_msg"></param>
        /// <returns></returns>
        public bool MtrlPtToSaletask(int pid, string empname, ref string taskcode, ref string arg_msg)
        {
            // Turns this pid's product rows into a new sales forecast task and then locks the
            // analysis. Only rows with realQty > 0 are taken, each with its planprice from
            // u_mtrldef (0 when that column is null). If there are none, the method fails before
            // anything is written.
            List<TmpMtrlPtMx> realList = new List<TmpMtrlPtMx>();
            cmd.CommandText = @"
SELECT mtrlid
	,realQty
	,planprice = (SELECT ISNULL(planprice,0) FROM u_mtrldef WHERE u_tmp_mtrl_ptmx.mtrlid = u_mtrldef.mtrlid)
FROM u_tmp_mtrl_ptmx
WHERE pid = @pid AND realQty > 0";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@pid", pid);
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    realList.Add(new TmpMtrlPtMx()
                    {
                        mtrlid = Convert.ToInt32(dr["mtrlid"]),
                        realQty = Convert.ToDecimal(dr["realQty"]),
                        planprice = Convert.ToDecimal(dr["planprice"])
                    });
                }
            }
            if (realList.Count <= 0)
            {
                arg_msg = string.Format("没有正确的销售预测单明细内容[{0}]", pid);
                return false;
            }

            for (int i = 0; i < realList.Count; i++)
            {
                realList[i].pfcode = BllHelper.GetDftPf(cmd, realList[i].mtrlid.Value);
                realList[i].wpcode = BllHelper.GetDftWp(cmd, realList[i].mtrlid.Value);
            }

            // 获取分部及批次信息
            u_tmp_mtrl_pt_plancode plancodeWhere = new u_tmp_mtrl_pt_plancode()
            {
                pid = pid
            };
            // Loads the scid and status of this pid's analysis header into plancodeWhere, and
            // exactly one row must match. The same object is reused at the end as the target of
            // the status update.
            if (DbSqlHelper.SelectOne<SqlCommand, u_tmp_mtrl_pt_plancode>(cmd, plancodeWhere, "scid,status") != 1)
            {
                arg_msg = string.Format("获取成品需求分析表批号信息失败[{0}]", pid);
                return false;
            }
            // Only a header still at status 0 may be converted. The final update sets it to 1, so
            // a second call for the same pid stops here.
            if (plancodeWhere.status == null || plancodeWhere.status != 0)
            {
                arg_msg = string.Format("成品需求分析表非新建状态p[{0}]s[{1}]", pid, plancodeWhere.status);
                return false;
            }
            u_scdef scWhere = new u_scdef();
            scWhere.ScID = plancodeWhere.scid.Value;
            if (DbSqlHelper.SelectOne<SqlCommand, u_scdef>(cmd, scWhere, "ScID,sccode") != 1)
            {
                arg_msg = string.Format("获取分部信息失败[{0}]", plancodeWhere.scid);
                return false;
            }
            // The trimmed branch code plus "SF" forms the prefix passed to GetCode. The database
            // time dt is used for every date on the header and detail rows, and for confirmDate.
            scWhere.sccode = scWhere.sccode.Trim();
            int id = BllHelper.GetID(cmd, scWhere.ScID, "u_SaleTask", "TaskID", 1);
            DateTime dt = BllHelper.GetDbDatetime(cmd);
            taskcode = BllHelper.GetCode(cmd, scWhere.ScID, scWhere.sccode + "SF", dt);

            //写入预测单主表
            u_SaleTask taskModel = new u_SaleTask()
            {
                scid = scWhere.ScID,
                TaskID = id,
                TaskCode = taskcode,
                kind = 0,
                taskdate = dt,
                requiredate = dt,
                Status = 0,
                opemp = empname,
                opdate = dt,
                level = 2,
                mxrowcount = realList.Count,
                rel_pid = pid,
                Dscrp = string.Format("成品需求分析表转销售预测单")
            };
            string taskField = "scid,TaskID,TaskCode,kind,taskdate,requiredate,Status,opemp,opdate,level,mxrowcount,rel_pid,Dscrp";
            // mxrowcount records how many detail lines follow, and rel_pid links the task back to
            // this analysis. The header must insert exactly one row.
            if (DbSqlHelper.Insert<SqlCommand, u_SaleTask>(cmd, taskModel, taskField) != 1)
            {
                arg_msg = "写入预测单主表失败";
                return false;
            }
            //写入预测单明细表
            taskField = "scid,scid_p,TaskID,MtrlID,SaleQty,PlPrice,rebate,printid,requiredate,pfcode,wpcode";
            // Detail lines are numbered 1, 2, 3 in list order through printid, and the dispatch
            // query below joins on these lines to give each pack row its printid. rebate is fixed
            // at 1, and PlPrice takes the product's planprice.
            for (int i = 0; i < realList.Count; i++)
            {
                u_SaleTaskMx taskMxModel = new u_SaleTaskMx()
                {
                    scid = scWhere.ScID,
                    scid_p = scWhere.ScID,
                    TaskID = id,
                    MtrlID = realList[i].mtrlid,
                    SaleQty = realList[i].realQty,
                    PlPrice = realList[i].planprice,
                    rebate = 1,
                    printid = i + 1,
                    requiredate = dt,
                    pfcode = realList[i].pfcode,
                    wpcode = realList[i].wpcode
                };
                if (DbSqlHelper.Insert<SqlCommand, u_SaleTaskMx>(cmd, taskMxModel, taskField) != 1)
                {
                    arg_msg = "写入预测单明细失败";
                    return false;
                }
            }
            //写入调度明细
            string sqlFrom = @"
SELECT u_SaleTaskMx.printid
	,u_tmp_mtrl_ptpackmx.pmtrlid
	,u_tmp_mtrl_ptpackmx.mtrlid
	,u_tmp_mtrl_ptpackmx.realQty 
FROM u_SaleTaskMx
    INNER JOIN u_tmp_mtrl_ptpackmx ON u_SaleTaskMx.MtrlID = u_tmp_mtrl_ptpackmx.pmtrlid";
            string sqlWhere = @"
u_SaleTaskMx.scid = @scid AND u_SaleTaskMx.TaskID = @taskid 
    AND u_tmp_mtrl_ptpackmx.pid = @pid AND u_tmp_mtrl_ptpackmx.realQty > 0";
            Dictionary<string, object> parm = new Dictionary<string, object>() { { "@scid", scWhere.ScID }, { "@taskid", id }, { "@pid", pid } };
            string sqlFields = "printid,pmtrlid,mtrlid,realQty";
            List<MtrlPtPackMx> mtrlPtPackMxList = new List<MtrlPtPackMx>();
            // Each pack pair whose product is a line of this new task and whose realQty is
            // positive becomes one dispatch row. That row carries the line's printid, the product
            // as mtrlid and the component as sonmtrlid. A pair row from section 4.2, whose pmtrlid
            // is the component itself, joins only if that component is also a task line.
            DbSqlHelper.SelectJoin<SqlCommand, MtrlPtPackMx>(cmd, sqlFrom, sqlWhere, parm, String.Empty, sqlFields, 0, 0, mtrlPtPackMxList);

            taskField = "scid,taskid,printid,mtrlid,sonmtrlid,saleqty";
            foreach (MtrlPtPackMx item in mtrlPtPackMxList)
            {
                u_SaleTaskMx_ddmx taskMxddmxModel = new u_SaleTaskMx_ddmx()
                {
                    scid = scWhere.ScID,
                    taskid = id,
                    printid = item.printid,
                    mtrlid = item.pmtrlid,
                    sonmtrlid = item.mtrlid,
                    saleqty = item.realQty
                };
                // Any dispatch insert that does not write exactly one row stops the method before
                // the status is changed.
                if (DbSqlHelper.Insert<SqlCommand, u_SaleTaskMx_ddmx>(cmd, taskMxddmxModel, taskField) != 1)
                {
                    arg_msg = "写入预测单调度明细(包件)失败";
                    return false;
                }
            }

            //更新状态
            plancodeWhere.status = 1;
            plancodeWhere.confirmEmp = empname;       //确认人
            plancodeWhere.confirmDate = dt;   //确认时间
            taskField = "status,confirmEmp,confirmDate";
            // Setting the header to status 1 with the confirming employee and time closes the
            // analysis. This update must touch exactly one row.
            if (DbSqlHelper.Update<SqlCommand, u_tmp_mtrl_pt_plancode>(cmd, plancodeWhere, taskField) != 1)
            {
                arg_msg = "更新批号状态失败";
                return false;
            }
            return true;
        }
    }
}
