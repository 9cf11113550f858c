/*
 * Internal enum that tells FAQ question rows apart from answer rows.
 */
namespace GarvaRel.Shared.ViewModel
{
    enum FAQType
    {
        FAQ_QUESTION,
        FAQ_ANSWER
    }
}
