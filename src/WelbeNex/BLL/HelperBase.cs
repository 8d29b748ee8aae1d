/*
 * Base for business helpers that carry four SqlCommand objects and an untyped context. The static
 * GetHelper builds a helper of any derived type from commands given explicitly. The instance
 * GetHelper builds another helper that reuses this helper's command references and context, so
 * helpers created from one another issue statements through the same commands. AddOutParameter is
 * a standalone utility for adding output parameters.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace WelbeNex.BLL
{
    /// <summary>
    /// 下层BLL帮助类基类
    /// 每个业务都实现一个业务帮助类，在这个帮助类里面实现下层业务逻辑，然后在业务类里面进行调用，实现业务逻辑解析（画工艺路线）
    /// </summary>
    internal abstract class HelperBase
    {
        public SqlCommand cmd { get; set; }
        public SqlCommand id_cmd { get; set; }
        /// <summary>
        /// 附加KEY DATABSE，所有附加的业务KEY DATABASE应该保存到这里。
        /// </summary>
        public SqlCommand fj_cmd { get; set; }
        /// <summary>
        /// 压缩KEY DATABASE，所有压缩的单据ID应该保存到这里。
        /// </summary>
        public SqlCommand yj_cmd { get; set; }
        /// <summary>
        /// Both GetHelper methods pass this through unchanged, and nothing in this class reads it.
        /// </summary>
        public object context { get; set; }

        /// <summary>
        /// 获取业务助手对象
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="id_cmd"></param>
        /// <returns></returns>
        public static T GetHelper<T>(SqlCommand cmd, SqlCommand id_cmd = null,
            SqlCommand fj_cmd = null, SqlCommand yj_cmd = null, object context = null)
            where T : HelperBase, new()
        {
            T helper = new T();
            helper.cmd = cmd;
            helper.id_cmd = id_cmd;
            helper.fj_cmd = fj_cmd;
            helper.yj_cmd = yj_cmd;
            helper.context = context;

            return helper;
        }

        /// <summary>
        /// No new commands are created here: the new helper holds references to this helper's
        /// objects, so parameter or text changes made through one are seen by the other.
        /// </summary>
        public T GetHelper<T>()
            where T : HelperBase, new()
        {
            T helper = new T();
            helper.cmd = this.cmd;
            helper.id_cmd = this.id_cmd;
            helper.fj_cmd = this.fj_cmd;
            helper.yj_cmd = this.yj_cmd;
            helper.context = this.context;

            return helper;
        }

        /// <summary>
        /// 添加输出参数，返回新参数
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="parameterName"></param>
        /// <param name="parameterType"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static SqlParameter AddOutParameter(SqlCommand cmd, string parameterName, SqlDbType parameterType, byte scale = 5)
        {
            // Scale only affects decimal-type parameters. Read sp.Value after the command has
            // executed to get the output.
            SqlParameter sp = cmd.Parameters.Add(parameterName, parameterType);
            sp.Scale = scale;
            sp.Direction = ParameterDirection.Output;

            return sp;
        }
    }
}
