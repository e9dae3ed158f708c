namespace SylaLor.Entities.RequestEntity
{
    public class ReportBaseModel
    {
    }
}
