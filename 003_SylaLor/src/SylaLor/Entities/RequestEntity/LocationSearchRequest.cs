/*
 * Carries the free-text keyword for a location search.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class LocationSearchRequest
    {
        public string Keyword { get; set; }
    }
}
