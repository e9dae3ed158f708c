/*
 * Keeps parameter type lists for the notification service client as static arrays in a nested
 * partial class, each array listing its types in order.
 */
namespace Refit.Implementation
{
    using global::System;

    static partial class Generated
    {
        /// <summary>
        /// The method signatures the INotificationService client looks its routes up by; the
        /// client's other parts use these fields but declare none of them.
        /// </summary>
        partial class SylaLorServiceIServiceINotificationService
        {
            /// <summary>
            /// Three entries, in this order: Guid, int, int.
            /// </summary>
            static readonly Type[] ______typeParameters = new[] { typeof(Guid), typeof(int), typeof(int) };
            static readonly Type[] ______typeParameters0 = new[] { typeof(global::SylaLor.Entities.RequestEntity.NoticeDeletedByUserRequest) };
            static readonly Type[] ______typeParameters1 = new[] { typeof(global::SylaLor.Entities.RequestEntity.NoticeDeletedRangeByUserRequest) };
            static readonly Type[] ______typeParameters2 = new[] { typeof(global::SylaLor.Entities.RequestEntity.UpdateIsReadRequest) };
            /// <summary>
            /// Fields 3 and 4 have equal contents but are separate array instances.
            /// </summary>
            static readonly Type[] ______typeParameters3 = new[] { typeof(int) };
            static readonly Type[] ______typeParameters4 = new[] { typeof(int) };
            static readonly Type[] ______typeParameters5 = new[] { typeof(global::SylaLor.Entities.RequestEntity.InsertFeedbackNoticeRequest) };
            static readonly Type[] ______typeParameters6 = new[] { typeof(Guid) };
            /// <summary>
            /// From here on no new arrays are built: each field refers to the same instance as an
            /// earlier one (7 to the unnumbered field, 8 to 0, and so on up to 12 to 4). Static
            /// initializers run in declaration order, so these fields must stay after the ones they
            /// read, or they would get null.
            /// </summary>
            static readonly Type[] ______typeParameters7 = ______typeParameters;
            static readonly Type[] ______typeParameters8 = ______typeParameters0;
            static readonly Type[] ______typeParameters9 = ______typeParameters1;
            static readonly Type[] ______typeParameters10 = ______typeParameters2;
            static readonly Type[] ______typeParameters11 = ______typeParameters3;
            static readonly Type[] ______typeParameters12 = ______typeParameters4;
        }
    }
}
