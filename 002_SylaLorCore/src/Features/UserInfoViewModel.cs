/*
 * CurrentUser is the one profile model that every command edits. Initialize builds the gender and
 * religion option lists before it fetches the profile, because the fetch callback matches the
 * server's ids against those lists to set the selections. Picking a gender or religion, a date or
 * a new avatar writes into CurrentUser. UpdateUserInfo then sends the whole model at once, and
 * only after the model's validator accepts it.
 */
using Microsoft.Maui.Media;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The signed-in user's profile as the server keeps it: name, phone, e-mail, address, birthday,
    /// gender, occupation, role, religion, Facebook and avatar. A tap on the avatar picks a photo
    /// and uploads it; Update saves the profile once it is valid.
    /// </summary>
    public partial class UserInfoViewModel : GpsViewModelBase
    {
        private readonly IUserService _userService;

        [ObservableProperty]
        private UserInfoModel currentUser = new();

        [ObservableProperty]
        private bool isShowPhoneNumber = true;

        [ObservableProperty]
        private List<ComboboxModel> listGender = [];

        [ObservableProperty]
        private ComboboxModel selectedGender;

        [ObservableProperty]
        private List<ComboboxModel> listReligion = [];

        [ObservableProperty]
        private ComboboxModel selectedReligion;

        public UserInfoViewModel(ViewModelBaseServices baseServices, IUserService userService) : base(baseServices)
        {
            _userService = userService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The lists must exist before GetUserInfo runs, or the callback could not find the
            // selected gender and religion.
            ListGender = Options("USERINFO_GENDER_", "MALE", "FEMALE", "OTHER");
            // Ids follow the order of the names, starting at 1. NONE gets 1, BUDDHISM 2 and so on
            // up to OTHER at 7. A stored id of 0 or above 7 matches no option.
            ListReligion = Options("USERINFO_RELIGION_", "NONE", "BUDDHISM", "CATHOLICISM", "PROTESTANTISM", "CAODAI", "HOAHAO", "OTHER");
            GetUserInfo();
        }

        /// <summary>
        /// The options by id 1, 2, ... with their names in the current language.
        /// </summary>
        private static List<ComboboxModel> Options(string prefix, params string[] names) =>
            names.Select((name, i) => new ComboboxModel { Key = i + 1, Value = LocalizationResourceManager.Current[prefix + name] }).ToList();

        private void GetUserInfo()
        {
            // If the call fails, CurrentUser keeps the empty model from the field initializer and
            // an error is shown.
            RunOnBackground(async () => await _userService.GetUserInfomation(UserInfo.UserId), result =>
            {
                var info = result?.data;
                if (info == null)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                    return;
                }
                // A new model is assigned rather than the old one edited, so the CurrentUser
                // change notification refreshes every bound field at once. A null avatar URL
                // becomes an empty string.
                CurrentUser = new UserInfoModel
                {
                    UserName = info.UserName,
                    FullName = info.FullName,
                    PhoneNumber = info.PhoneNumber,
                    Email = info.Email,
                    Address = info.Address,
                    DateOfBirth = info.DateOfBirth,
                    GenderId = info.GenderId,
                    Career = info.Career,
                    Role = info.Role,
                    ReligionId = info.ReligionId,
                    Facebook = info.Facebook,
                    AvatarUrl = info.AvatarUrl ?? string.Empty
                };
                // Setting the selection also runs OnSelectedGenderChanged, which writes the same
                // id back. When no option matches, the selection is null and GenderId keeps the
                // server value.
                SelectedGender = ListGender.FirstOrDefault(g => (int)g.Key == info.GenderId);
                SelectedReligion = ListReligion.FirstOrDefault(r => (int)r.Key == info.ReligionId);
            });
        }

        partial void OnSelectedGenderChanged(ComboboxModel value)
        {
            // A null selection leaves the previous GenderId in place, so clearing the picker does
            // not clear the id.
            if (value != null) CurrentUser.GenderId = (int)value.Key;
        }

        partial void OnSelectedReligionChanged(ComboboxModel value)
        {
            if (value != null) CurrentUser.ReligionId = (int)value.Key;
        }

        [RelayCommand]
        private void DateSelected(DateTime? date)
        {
            // Only the date part is kept, and a null date clears the birthday.
            CurrentUser.DateOfBirth = date?.Date;
        }

        /// <summary>
        /// Picks a photo from the device and uploads it as the avatar (saved with Update).
        /// </summary>
        [RelayCommand]
        private void AvatarTapped()
        {
            SafeExecute(async () =>
            {
                var photo = await MediaPicker.Default.PickPhotoAsync();
                // A cancelled pick returns null, and nothing is uploaded.
                if (photo == null) return;
                await using var stream = await photo.OpenReadAsync();
                using var memory = new MemoryStream();
                // The whole photo is read into memory before it is Base64-encoded. The text is
                // about 4/3 of the photo's size, so a 3 MB photo is sent as roughly 4 MB of text.
                await stream.CopyToAsync(memory);
                RunOnBackground(async () => await _userService.UploadImageAsync(new UploadImageBase64Request
                {
                    UserID = UserInfo.UserId,
                    FileName = photo.FileName,
                    ImageBase64 = Convert.ToBase64String(memory.ToArray())
                }), result =>
                {
                    // Only a non-empty FileUrl counts as success. On success only
                    // CurrentUser.AvatarUrl changes, and the profile on the server still has the
                    // old avatar until UpdateUserInfo sends it.
                    if (string.IsNullOrEmpty(result?.data?.FileUrl))
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["USERINFO_MESSAGE_UPDATE_FAIL"]);
                        return;
                    }
                    CurrentUser.AvatarUrl = result.data.FileUrl;
                });
            });
        }

        [RelayCommand]
        private void UpdateUserInfo()
        {
            // Nothing is sent unless every validated property passes.
            if (!CurrentUser.Validator.ValidateProperties()) return;
            RunOnBackground(async () => await _userService.UpdateUserInfo(new UpdateUserInfoRequest
            {
                UserID = UserInfo.UserId,
                FullName = CurrentUser.FullName?.Trim(),
                PhoneNumber = CurrentUser.PhoneNumber?.Trim(),
                Email = CurrentUser.Email?.Trim(),
                Address = CurrentUser.Address,
                DateOfBirth = CurrentUser.DateOfBirth,
                GenderId = CurrentUser.GenderId,
                Career = CurrentUser.Career,
                Role = CurrentUser.Role,
                ReligionId = CurrentUser.ReligionId,
                Facebook = CurrentUser.Facebook,
                AvatarUrl = CurrentUser.AvatarUrl
            }), result =>
            {
                if (result?.data != true)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["USERINFO_MESSAGE_UPDATE_FAIL"]);
                    return;
                }
                // The session's UserInfo receives the same trimmed name and phone, so other
                // screens that read it show the saved values.
                UserInfo.FullName = CurrentUser.FullName.Trim();
                UserInfo.PhoneNumber = CurrentUser.PhoneNumber.Trim();
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["USERINFO_MESSAGE_UPDATE_SUCCESS"]);
            });
        }
    }
}
