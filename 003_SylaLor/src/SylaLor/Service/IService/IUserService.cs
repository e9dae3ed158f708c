/*
 * Declares the Refit calls for user data: a GET of user info by a userID query parameter, and
 * POSTs that upload a base64 image, update the profile, and save user or admin settings. Each
 * reply comes wrapped in ResponseBase, with a bool for the three updates.
 */
using System;
using System.Threading.Tasks;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    /// <summary>
    /// Refit contract for the signed-in user's profile and settings.
    /// </summary>
    public interface IUserService
    {
        [Get("/api/v1/user/getuserinfomation")]
        Task<ResponseBase<UserInfoResponse>> GetUserInfomation(Guid userID);
        [Post("/api/v1/user/uploadimage")]
        Task<ResponseBase<ImageFileInfoResponse>> UploadImageAsync([Body] UploadImageBase64Request request);
        [Post("/api/v1/user/updateuserinfo")]
        Task<ResponseBase<bool>> UpdateUserInfo([Body] UpdateUserInfoRequest request);
        [Post("/api/v1/user/setusersettings")]
        Task<ResponseBase<bool>> SetUserSettings([Body] UserSettingsRequest request);
        [Post("/api/v1/user/setadminusersettings")]
        Task<ResponseBase<bool>> SetAdminUserSettings([Body] AdminUserSettingsRequest request);
    }
}
