using PelleNix.Entities.Models;

namespace SylaLor.Entities.RequestEntity
{
    /// <summary>
    /// The alert handling form binds its note and the Validator's errors for it.
    /// </summary>
    public class StatusAlertModelRequest : BaseModel
    {
        private string proccessContent;
        public string ProccessContent
        {
            get => proccessContent;
            set => SetProperty(ref proccessContent, value);
        }
        public int Id { get; set; }
        public int FK_CompanyID { get; set; }
        public Guid UserID { get; set; }
        public int Status { get; set; }
    }
}
