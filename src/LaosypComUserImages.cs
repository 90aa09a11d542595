/*
 * Holds one image's identifiers, URL and height as plain settable properties.
 */
namespace Obsalin
{
    public class LaosypComUserImages
    {
        public string external_id { get; set; }
        public int height { get; set; }
        public long Id { get; set; }
        public string Url { get; set; }
    }
}
