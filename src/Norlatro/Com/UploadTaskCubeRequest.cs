/*
 * A request object submitting a list of TaskCube records for one integer task id, with an operator
 * and a token; ITokenRequest's type argument binds it to a response that declares nothing beyond
 * LJResponse.
 */
using TelteVel.D;
using TelteVel.Threading;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    /// <summary>
    /// 提交FX_TASK_DETAIL_CUBE
    /// </summary>
    public sealed class UploadTaskCubeRequest : ITokenRequest<UploadTaskCubeResponse>
    {
        public string token { get; set; }


        /// <summary>
        /// 操作员工
        /// </summary>
        public string opemp { get; set; }
        /// <summary> 
        /// 任务ID
        /// </summary>
        public int taskid { get; set; }
        /// <summary>
        /// 尺寸列表
        /// </summary>
        public List<TaskCube> cubes { get; set; }
        #region ILJRequest Members

        /// <summary>
        /// Literal operation name, independent of the class name; the cubes list is held as set,
        /// with no check for null or empty.
        /// </summary>
        public string GetApiName()
        {
            return "UploadTaskCube";
        }

        #endregion
    }
    
    /// <summary>
    /// 提交FX_TASK_DETAIL_CUBE
    /// </summary>
    public sealed class UploadTaskCubeResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
