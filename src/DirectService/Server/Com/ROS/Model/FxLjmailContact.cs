namespace DirectService.Server.Com.ROS.Model
{
    /// <summary>
    /// Plain sealed data holder with no behaviour or validation. Every numeric field is a nullable
    /// int, so an unset id or type stays null rather than zero. Callers must check HasValue before
    /// use, and text fields may be null as well.
    /// </summary>
    public sealed class FxLjmailContact
    {
        /// <summary>
        /// cid
        /// </summary>
        public int? cid { get; set; }
        /// <summary>
        /// userid
        /// </summary>
        public int? userid { get; set; }
        /// <summary>
        /// relType
        /// </summary>
        public int? relType { get; set; }
        /// <summary>
        /// revCusCommID
        /// </summary>
        public int? revCusCommID { get; set; }
        /// <summary>
        /// revName
        /// </summary>
        public string revName { get; set; }
        /// <summary>
        /// revEmpid
        /// </summary>
        public int? revEmpid { get; set; }
        /// <summary>
        /// revLjmail
        /// </summary>
        public string revLjmail { get; set; }
        /// <summary>
        /// revRep
        /// </summary>
        public string revRep { get; set; }
        /// <summary>
        /// dscrp
        /// </summary>
        public string dscrp { get; set; }
    }
}
