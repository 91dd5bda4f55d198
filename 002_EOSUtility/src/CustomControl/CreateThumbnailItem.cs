/*
 * Factory signature that builds and returns a new IThumbnailItem.
 */
namespace CustomControl
{
    public delegate IThumbnailItem CreateThumbnailItem();
}
