using System.Collections;

namespace PelleNix.Service.Utilities;

/// <summary>
/// Copies the values of same-named properties from one object into a new object of another type.
/// </summary>
public interface IMapper
{
    T MapProperties<T>(object source) where T : new();

    List<T> MapListProperties<T>(IEnumerable source) where T : new();
}
