#pragma warning disable
namespace CommunityToolkit.Mvvm.Messaging.__Internals;

using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.CodeDom.Compiler;
using global::CommunityToolkit.Mvvm.Messaging;
using global::CommunityToolkit.Mvvm.Messaging.Messages;

/// <summary>
/// Helpers for the explicit registration methods for <see cref="global::CommunityToolkit.Mvvm.Messaging.IMessenger"/>.
/// </summary>
internal static partial class __IMessengerExtensions
{
    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.FindByPointViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.FindByPointViewModel typedInstance = (SylaLor.Core.Features.FindByPointViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.DirectionDetailForRouteViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.DirectionDetailForRouteViewModel _ = (SylaLor.Core.Features.DirectionDetailForRouteViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
            messenger.Register<PelleNix.Core.Events.SelectComboboxMultiEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.SelectComboboxMultiEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.DirectionDetailForRouteViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.DirectionDetailForRouteViewModel typedInstance = (SylaLor.Core.Features.DirectionDetailForRouteViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.SelectComboboxMultiEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.SelectComboboxMultiEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.FindByRouteViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.FindByRouteViewModel _ = (SylaLor.Core.Features.FindByRouteViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.FindByRouteViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.FindByRouteViewModel typedInstance = (SylaLor.Core.Features.FindByRouteViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.FindLocationViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.FindLocationViewModel _ = (SylaLor.Core.Features.FindLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.FindLocationViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.FindLocationViewModel typedInstance = (SylaLor.Core.Features.FindLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.SelectLandmarkLocationViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.SelectLandmarkLocationViewModel _ = (SylaLor.Core.Features.SelectLandmarkLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.SelectLandmarkLocationViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.SelectLandmarkLocationViewModel typedInstance = (SylaLor.Core.Features.SelectLandmarkLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.SelectLocationViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.SelectLocationViewModel _ = (SylaLor.Core.Features.SelectLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.SelectLocationViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.SelectLocationViewModel typedInstance = (SylaLor.Core.Features.SelectLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.SelectOnMapLocationViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.SelectOnMapLocationViewModel _ = (SylaLor.Core.Features.SelectOnMapLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.SelectOnMapLocationViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.SelectOnMapLocationViewModel typedInstance = (SylaLor.Core.Features.SelectOnMapLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.SelectVehicleLocationViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.SelectVehicleLocationViewModel _ = (SylaLor.Core.Features.SelectVehicleLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.SelectVehicleLocationViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.SelectVehicleLocationViewModel typedInstance = (SylaLor.Core.Features.SelectVehicleLocationViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object> CreateAllMessagesRegistrator(SylaLor.Core.Features.SelectVehicleTypeViewModel _)
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj)
        {
            SylaLor.Core.Features.SelectVehicleTypeViewModel _ = (SylaLor.Core.Features.SelectVehicleTypeViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)_);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)_);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)_);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)_);
        }
        return RegisterAll;
    }

    /// <summary>
    /// Gets the instance with cached actions to register messages for.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This method is not intended to be called directly by user code")]
    public static Action<IMessenger, object, TToken> CreateAllMessagesRegistratorWithToken<TToken>(SylaLor.Core.Features.SelectVehicleTypeViewModel _)
        where TToken : IEquatable<TToken>
    {
        [GeneratedCode("CommunityToolkit.Mvvm.SourceGenerators.IMessengerRegisterAllGenerator", "8.3.0.0")]
        void RegisterAll(IMessenger messenger, object obj, TToken token)
        {
            SylaLor.Core.Features.SelectVehicleTypeViewModel typedInstance = (SylaLor.Core.Features.SelectVehicleTypeViewModel)obj;
            messenger.Register<PelleNix.Core.Events.OnResumeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnResumeEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.OnSleepEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.OnSleepEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationParameterEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationParameterEvent>)typedInstance, token);
            messenger.Register<PelleNix.Core.Events.NavigationDestroyEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<PelleNix.Core.Events.NavigationDestroyEvent>)typedInstance, token);
            messenger.Register<SylaLor.Core.Events.OnCompanyChangeEvent, TToken>((global::CommunityToolkit.Mvvm.Messaging.IRecipient<SylaLor.Core.Events.OnCompanyChangeEvent>)typedInstance, token);
        }
        return RegisterAll;
    }
}
