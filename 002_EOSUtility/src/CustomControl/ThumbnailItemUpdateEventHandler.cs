/*
 * Callback signature for a thumbnail item's ThumbnailItemUpdate event and its details.
 */
namespace CustomControl
{
    public delegate void ThumbnailItemUpdateEventHandler(object sender, ThumbnailItemUpdateArgs e);
}
