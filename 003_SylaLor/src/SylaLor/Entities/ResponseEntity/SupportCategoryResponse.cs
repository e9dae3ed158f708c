namespace SylaLor.Entities.ResponseEntity
{
    public class SupportCategoryResponse
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
