/*
 * Carries the data for a SetTaskMxInfo call: a token, a task id, two codes and three lists of
 * model items (orders, wkps and barcodes). Through ITokenRequest it names SetTaskMxInfoResponse as
 * its reply type. The properties are plain field accessors with no checks.
 */
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;
using System.Collections.Generic;

namespace Norlatro.Com
{
    public sealed class SetTaskMxInfoRequest : ITokenRequest<SetTaskMxInfoResponse>
    {
        private string tokenField;

        private int taskidField;

        private string taskcodeField;

        private string relcodeField;

        /// <summary>
        /// The three list fields start as null. Each setter keeps the caller's list reference
        /// rather than a copy, so later changes to that list show up in this request.
        /// </summary>
        private List<TaskOrder> ordersField;

        private List<TaskOrderWkp> wkpsField;

        private List<TaskOrderBarcode> barcodesField;

        public string token
        {
            get
            {
                return tokenField;
            }
            set
            {
                tokenField = value;
            }
        }

        public int taskid
        {
            get
            {
                return taskidField;
            }
            set
            {
                taskidField = value;
            }
        }

        public string taskcode
        {
            get
            {
                return taskcodeField;
            }
            set
            {
                taskcodeField = value;
            }
        }

        public string relcode
        {
            get
            {
                return relcodeField;
            }
            set
            {
                relcodeField = value;
            }
        }

        public List<TaskOrder> orders
        {
            get
            {
                return ordersField;
            }
            set
            {
                ordersField = value;
            }
        }

        public List<TaskOrderWkp> wkps
        {
            get
            {
                return wkpsField;
            }
            set
            {
                wkpsField = value;
            }
        }

        public List<TaskOrderBarcode> barcodes
        {
            get
            {
                return barcodesField;
            }
            set
            {
                barcodesField = value;
            }
        }

        /// <summary>
        /// A fixed string, the same for every instance whatever its lists hold.
        /// </summary>
        public string GetApiName()
        {
            return "SetTaskMxInfo";
        }
    }
}
