namespace PelleNix.Entities.Response;

/// <summary>
/// One photo shown by the photo browser.
/// </summary>
public class PhotoBrowserPhoto
{
    public string URL { get; set; }

    public string Title { get; set; }
}
