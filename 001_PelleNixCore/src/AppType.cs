using PelleNix.Entities;

namespace PelleNix.Core;

/// <summary>
/// The app types that offer the in-app support page (the same three as AppTypeEnum's).
/// </summary>
public enum AppType
{
    V = AppTypeEnum.GPS,
    T = AppTypeEnum.TelvaRio,
    N = AppTypeEnum.PelraNex
}
