namespace PelleNix.Entities.Abstractions;

/// <summary>
/// Base of the rows the app keeps in its local database.
/// </summary>
public abstract class BaseEntity
{
}
