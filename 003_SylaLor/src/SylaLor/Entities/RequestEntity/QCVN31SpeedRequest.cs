namespace SylaLor.Entities.RequestEntity
{
    public class QCVN31SpeedRequest
    {
    }
}
