namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Server's answer to adding, editing or deleting a camera channel category.
    /// </summary>
    public enum CameraChannelCategoryResult
    {
        Success = 1,
        InvalidNameOrCode = 2,
        ChannelIsAssignedToCamera = 3
    }
}
