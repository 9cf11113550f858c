/*
 * The kind of input a self-service field takes: text, email, phone, SMS or picker.
 */
namespace Shared.Model.SelfService
{
    public enum FieldType
    {
        TEXT,
        EMAIL,
        PHONE,
        SMS,
        PICKER
    }
}
