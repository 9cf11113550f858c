/*
 * The kinds of media file. Each member has a fixed integer, so reordering members keeps their
 * values, but editing a number changes which member an int maps to.
 */
namespace GarvaRel.Shared.Model
{
    public enum MediaType
    {
        Photo = 0,
        Video = 1,
        Text = 2,
        Pdf = 3,
        Document = 4,
        Excel = 5,
        Audio = 6,
        Xml = 7,
        Html = 8,
        Kml = 9,
        Other = 10
    }
}
