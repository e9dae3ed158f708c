/*
 * Logs one user action: the company, user and session, the system type, menu, action and client
 * codes, an optional feature id, the user's names and the OS type.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class UserBehaviorRequest
    {
        public int CompanyId { get; set; }
        public Guid UserId { get; set; }
        public string SessionID { get; set; }
        public short SystemTypeID { get; set; }
        public int MenuID { get; set; }
        /// <summary>
        /// ActionTime is a long rather than a DateTime, so the moment travels as a number.
        /// </summary>
        public long ActionTime { get; set; }
        public int ActionID { get; set; }
        public short ClientID { get; set; }
        public int? FeatureID { get; set; }
        public string Fullname { get; set; }
        public int XNCode { get; set; }
        public string Username { get; set; }
        public string OSType { get; set; }
    }
}
