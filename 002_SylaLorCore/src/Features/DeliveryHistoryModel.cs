/*
 * Plain data record for one delivery: the vehicle and company it belongs to, an optional landmark,
 * where and when it happened, a free-text note and its image URLs.
 */
namespace SylaLor.Core.Features;

public class DeliveryHistoryModel
{
    public Guid PK_DeliveryHistoryID { get; set; }
    public long FK_VehicleID { get; set; }
    public int FK_CompanyID { get; set; }
    public int? FK_LandmarkID { get; set; }
    public string Address { get; set; }
    public float Longtitude { get; set; }
    public float Latitude { get; set; }
    public DateTime DeliveryDate { get; set; }
    public string Note { get; set; }

    public List<string> ListImageUrl { get; set; }
}
