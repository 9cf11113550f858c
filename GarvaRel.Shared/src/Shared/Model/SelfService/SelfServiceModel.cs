/*
 * Turns a server's profile key/value map into ordered ProfileItem entries and validates edits to
 * them. SelfServiceAPIMapper looks each key up in a cache of field definitions grouped by kind.
 * The group that matches sets the item's FieldType, label and hint, and attaches a validator built
 * from that group's DeviceOrAttribute, so an edited value can be checked through the item itself.
 * OrgSubscription keeps raw date strings and formats them when read, then combines them into a
 * date range text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Shared.Model.SelfService;
using GarvaRel.Shared;
using GarvaRel.Shared.Utils;

namespace Shared.Model.SelfService
{
    public class AttributeValidator : IValidator
    {
        DeviceOrAttribute deviceOrAttribute;
        /// <summary>
        /// One response object per validator, reused across calls. Each Validate call resets
        /// IsValid and returns this same instance, so an earlier result a caller still holds
        /// changes with the next call.
        /// </summary>
        ValidationResponse result;

        public AttributeValidator(DeviceOrAttribute deviceOrAttribute)
        {
            this.deviceOrAttribute = deviceOrAttribute;
            result = new ValidationResponse();
        }

        public ValidationResponse Validate(string value)
        {
            // Starts as valid. Each failing check below sets it false and returns at once, so only
            // the first failure is reported.
            result.IsValid = true;

            // Trimming makes a whitespace-only value count as empty.
            if (!string.IsNullOrEmpty(value))
                value = value.Trim();

            if (string.IsNullOrEmpty(value))
            {
                // An empty value passes when the field is optional, and no length checks are
                // applied to it.
                if (deviceOrAttribute.IsMandatory)
                {
                    result.IsValid = false;
                    result.ErrorMessage = Res.strings.mandatory_field;
                    return result;
                }
            }
            else
            {
                // MinValue and MaxValue are length bounds stored as strings. Example: MinValue "3"
                // rejects "ab" (length 2) with the minimum-length message formatted with 3. The
                // maximum is checked only after the minimum passes, and Convert.ToInt32 throws if
                // a bound is not numeric.
                if (!string.IsNullOrEmpty(deviceOrAttribute.MinValue) && value.Length < Convert.ToInt32(deviceOrAttribute.MinValue))
                {
                    result.IsValid = false;
                    result.ErrorMessage = string.Format(Res.strings.minimum_field_length, deviceOrAttribute.MinValue);
                    return result;
                }
                else if (!string.IsNullOrEmpty(deviceOrAttribute.MaxValue) && value.Length > Convert.ToInt32(deviceOrAttribute.MaxValue))
                {
                    result.IsValid = false;
                    result.ErrorMessage = string.Format(Res.strings.maximum_field_length, deviceOrAttribute.MaxValue);
                    return result;
                }

            }

            return result;
        }
    }

    public class PhoneValidator : IValidator
    {
        DeviceOrAttribute deviceOrAttribute;
        ValidationResponse result;

        public PhoneValidator(DeviceOrAttribute deviceOrAttribute)
        {
            this.deviceOrAttribute = deviceOrAttribute;
            result = new ValidationResponse();
        }
        public ValidationResponse Validate(string value)
        {
            // Same reset-and-return-early flow as AttributeValidator, but with a character check
            // in place of length bounds.
            result.IsValid = true;

            if (!string.IsNullOrEmpty(value))
                value = value.Trim();

            if (string.IsNullOrEmpty(value))
            {
                if (deviceOrAttribute.IsMandatory)
                {
                    result.IsValid = false;
                    result.ErrorMessage = Res.strings.mandatory_field;
                    return result;
                }
            }
            else
            {
                // The value fails at the first letter found, while digits, spaces and symbols such
                // as '+', '-' and '(' pass. Example: "555-0100" passes, and "555-CALL" fails at
                // 'C'.
                for (int i = 0; i < value.Length; i++)
                {
                    if (char.IsLetter(value[i]))
                    {
                        result.IsValid = false;
                        result.ErrorMessage = Res.strings.characters_not_allowed;
                        return result;
                    }
                }
            }
            return result;
        }
    }

    public class EmailValidator : IValidator
    {
        DeviceOrAttribute deviceOrAttribute;
        ValidationResponse result;

        public EmailValidator(DeviceOrAttribute deviceOrAttribute)
        {
            this.deviceOrAttribute = deviceOrAttribute;
            result = new ValidationResponse();
        }

        public ValidationResponse Validate(string value)
        {
            result.IsValid = true;

            // Only null is guarded here. Trimming a whitespace-only value leaves it empty, so the
            // next check treats it as missing.
            if (value != null)
                value = value.Trim();

            if (string.IsNullOrEmpty(value))
            {
                if (deviceOrAttribute.IsMandatory)
                {
                    result.IsValid = false;
                    result.ErrorMessage = Res.strings.mandatory_field;
                    return result;
                }
            }
            else
            {
                // The pattern is anchored at both ends, so the whole trimmed value must match, not
                // just part of it. The final segment after the last dot must be 1 to 15 ASCII
                // letters.
                string pattern = @"^(([\w!#$%&amp;'*+\/=?`{|}~^-]+(?:\.[\w!#$%&amp;'*+\/=?`{|}~^-]+)*)@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]{0}\.)+[a-zA-Z]{1,15})$";

                Match match = Regex.Match(value, pattern);
                if (!match.Success)
                {
                    result.IsValid = false;
                    result.ErrorMessage = Res.strings.invalid_email;
                    return result;
                }
            }
            return result;
        }
    }
    public class SelfServiceAttribute
    {
        public string AttributeType { get; set; }
        public string CommonName { get; set; }
        public string Name { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsSystem { get; set; }
        public bool IsStandard { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
        public string DefaultValue { get; set; }
        public bool SaveHistory { get; set; }
        public List<AttributeValue> Values { get; set; }
    }

    /// <summary>
    /// One profile row as built by SelfServiceAPIMapper. Value holds the field's text, and
    /// validator checks an edited Value against the field's definition.
    /// </summary>
    public class ProfileItem
    {
        public string CommonName { get; set; }
        public string DisplayName { get; set; }
        public string HintText { get; set; }
        public string Value { get; set; }
        public bool IsMandatory { get; set; }
        public bool IsEditable { get; set; }
        public bool IsEdited { get; set; }
        /// <summary>
        /// For phone fields this is the second piece of the raw value split on 'x'. It is null for
        /// all other kinds.
        /// </summary>
        public string Extn { get; set; }
        public FieldType FieldType { get; set; }
        public IValidator validator { get; set; }
        public List<AttributeValue> PickerValues { get; set; }
    }

    public class DeviceGroup
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
    }

    public class AttributeValue
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public int SortOrder { get; set; }
        public string Value { get; set; }
    }

    public class SelfServiceDevice
    {
        public string CommonName { get; set; }
        public string Name { get; set; }
        public bool Required { get; set; }
        public bool IsReadOnly { get; set; }
        public DeviceGroup DeviceGroup { get; set; }
    }

    /// <summary>
    /// Definition of one field taken from the self-service cache. The validators read IsMandatory,
    /// and AttributeValidator also treats MinValue and MaxValue as length bounds.
    /// </summary>
    public class DeviceOrAttribute
    {
        public string DisplayName { get; set; }
        public bool IsEditable { get; set; }
        public string MinValue { get; set; }
        public string MaxValue { get; set; }
        public bool IsMandatory { get; set; }
        public string AttributeType { get; set; }
        public List<AttributeValue> AttributeValues { get; set; }
    }

    public class SelfServiceAPIMapper
    {
        public SelfServiceAPIMapper()
        {
        }

        /// <summary>
        /// Builds one item per remote entry and drops entries whose key matched nothing in the
        /// cache, because their CommonName stays null. The remaining items are then ordered by
        /// kind.
        /// </summary>
        public static List<ProfileItem> MapToProfileItems(Dictionary<string, string> remoteProfileData, Dictionary<string, Dictionary<string, DeviceOrAttribute>> selfServiceCache)
        {
            var profileItems = new List<ProfileItem>();

            foreach (var i in remoteProfileData)
            {
                ProfileItem profileItem = CreateProfileItem(i.Key, i.Value, selfServiceCache);
                // CreateProfileItem sets CommonName only when some cache group contains the key,
                // so this test filters out unknown keys.
                if (!string.IsNullOrEmpty(profileItem.CommonName))
                    profileItems.Add(profileItem);
            }
            return GroupProfileItems(profileItems);
        }

        /// <summary>
        /// Produces text items first, sorted case-sensitively by CommonName in the current culture,
        /// then email, phone, SMS and picker items, each group kept in input order. Each filter
        /// uses the member name as a case-insensitive regex against the FieldType name, so it also
        /// matches where that name is only part of a longer one.
        /// </summary>
        private static List<ProfileItem> GroupProfileItems(List<ProfileItem> items)
        {
            // The culture comes from the ILocalize service resolved from DiContainer.Default, so
            // that service must be registered before grouping runs.
            var currentCulture = DiContainer.Default.Resolve<ILocalize>().CurrentCulture;
            var profileItems = new List<ProfileItem>();
            var filteredTextItems = items.Where(l => Regex.IsMatch(l.FieldType.ToString(), FieldType.TEXT.ToString(), RegexOptions.IgnoreCase)).OrderBy(l => l.CommonName, StringComparer.Create(currentCulture, false));
            var filteredEmailItems = items.Where(l => Regex.IsMatch(l.FieldType.ToString(), FieldType.EMAIL.ToString(), RegexOptions.IgnoreCase));
            var filteredPhoneItems = items.Where(l => Regex.IsMatch(l.FieldType.ToString(), FieldType.PHONE.ToString(), RegexOptions.IgnoreCase));
            var filteredSmsItems = items.Where(l => Regex.IsMatch(l.FieldType.ToString(), FieldType.SMS.ToString(), RegexOptions.IgnoreCase));
            var filteredPickerItems = items.Where(l => Regex.IsMatch(l.FieldType.ToString(), FieldType.PICKER.ToString(), RegexOptions.IgnoreCase));

            profileItems.AddRange(filteredTextItems);
            profileItems.AddRange(filteredEmailItems);
            profileItems.AddRange(filteredPhoneItems);
            profileItems.AddRange(filteredSmsItems);
            profileItems.AddRange(filteredPickerItems);
            return profileItems;
        }

        /// <summary>
        /// Removes a leading "Device:" from the key, then scans every cache group (keyed by names
        /// such as "ATTRIBUTE" or "PHONE") for the upper-cased name. The group name picks FieldType
        /// and validator. Example: key "Device:WorkPhone" with value "5550100x22", found under
        /// "PHONE", gives CommonName "WorkPhone", Value "5550100" and Extn "22".
        /// </summary>
        private static ProfileItem CreateProfileItem(string key, string value, Dictionary<string, Dictionary<string, DeviceOrAttribute>> selfServiceCache)
        {
            string extn = null;
            IValidator validator = null;
            var commonname = key;
            if (commonname.StartsWith("Device:"))
            {
                commonname = commonname.Substring("Device:".Length);
            }
            var devValue = value;
            var profileItem = new ProfileItem();

            // The loop does not stop at the first hit. If several groups hold the name, the last
            // matching group in enumeration order sets the fields, while extn, validator and a
            // split devValue carry over from earlier matches.
            foreach (var item in selfServiceCache)
            {
                var dname = item.Key;
                var deviceOrAttributes = item.Value;
                // Inner dictionary keys must be upper-case because the lookup upper-cases the
                // name. CommonName, set below, keeps the key's original casing.
                if (deviceOrAttributes != null && deviceOrAttributes.Count > 0 && deviceOrAttributes.ContainsKey(commonname.ToUpper()))
                {
                    var deviceOrAttribute = deviceOrAttributes[commonname.ToUpper()];
                    switch (dname)
                    {
                        case "ATTRIBUTE":
                            // Only the exact text "Picklist" makes a picker. Any other attribute
                            // type becomes a plain text field.
                            if (deviceOrAttribute.AttributeType == "Picklist")
                            {
                                profileItem.FieldType = FieldType.PICKER;
                            }
                            else
                            {
                                profileItem.FieldType = FieldType.TEXT;
                            }
                            validator = new AttributeValidator(deviceOrAttribute);
                            break;
                        case "EMAIL":
                            profileItem.FieldType = FieldType.EMAIL;
                            validator = new EmailValidator(deviceOrAttribute);
                            break;
                        case "PHONE":
                            profileItem.FieldType = FieldType.PHONE;
                            // The split is case-sensitive, so only a lower-case 'x' separates
                            // number from extension. Example: "5550100x22" gives number "5550100"
                            // and extension "22", while "5550100X22" stays whole.
                            if (!string.IsNullOrEmpty(devValue) && devValue.Contains('x'))
                            {
                                var split = devValue.Split('x');
                                devValue = split[0];
                                extn = split[1];
                            }
                            validator = new PhoneValidator(deviceOrAttribute);
                            break;
                        case "TEXT-MESSAGING":
                            profileItem.FieldType = FieldType.SMS;
                            validator = new PhoneValidator(deviceOrAttribute);
                            break;
                        default:
                            // An unknown group still falls through to the assignments below.
                            // FieldType keeps its default value, and validator keeps whatever an
                            // earlier match set, or null.
                            Logger.Error("Invalid Group Common Name");
                            break;
                    }
                    profileItem.CommonName = commonname;
                    profileItem.DisplayName = deviceOrAttribute.DisplayName;
                    // The hint is built from the display name before the mandatory marker is
                    // appended, so the hint never contains " *".
                    profileItem.HintText = $"{Res.strings.enter} {profileItem.DisplayName}";
                    if (profileItem.FieldType == FieldType.PICKER)
                    {
                        // Every picker item gets the preferred-language header and hint, which
                        // replace the cache's display name and the hint built above.
                        profileItem.DisplayName = Res.strings.preferred_language_header;
                        profileItem.HintText = Res.strings.preferred_language_hint_text;
                    }
                    if (deviceOrAttribute.IsMandatory)
                    {
                        // Appended after the picker override, so mandatory pickers also show the
                        // marker on their label.
                        profileItem.DisplayName = profileItem.DisplayName + " *";
                    }
                    profileItem.IsEditable = deviceOrAttribute.IsEditable;
                    profileItem.IsMandatory = deviceOrAttribute.IsMandatory;
                    profileItem.Value = devValue;
                    profileItem.Extn = extn;
                    profileItem.validator = validator;
                    // Assigned for every matched kind, not just pickers. It holds whatever
                    // AttributeValues the definition carries, possibly null.
                    profileItem.PickerValues = deviceOrAttribute.AttributeValues;
                }
            }
            return profileItem;
        }
    }

    public class SelfServiceProfile
    {
        public bool IsEdited { get; set; }
        public List<ProfileItem> ProfileItems { get; set; }
    }

    public class OrgSubscription
    {
        /// <summary>
        /// Raw date strings as received. The StartDate and EndDate getters return formatted text,
        /// not these values.
        /// </summary>
        private string startdate;
        private string enddate;

        public string OrgCode { get; set; }
        public string OrganizationName { get; set; }

        public string StartDate
        {
            get
            {
                // A start date that fails to parse reads as empty text.
                return GetFormattedDate(startdate, string.Empty);
            }

            set
            {
                startdate = value;
            }
        }
        public string EndDate
        {
            get
            {
                // An end date that fails to parse reads as the localized "none" text. An empty end
                // date reads as empty text.
                return GetFormattedDate(enddate, Res.strings.none);
            }

            set
            {
                enddate = value;
            }
        }
        public string Duration
        {
            get
            {
                // Passes the already formatted getter results to GetDuration, which parses them
                // again. When no end date is stored, EndDate is empty, so the range ends in the
                // localized "none" text.
                return GetDuration(StartDate, EndDate);
            }
        }

        /// <summary>
        /// Empty input returns empty text whatever defaultValue is. defaultValue is used only when
        /// a non-empty string fails DateTime.TryParse.
        /// </summary>
        private string GetFormattedDate(string dateString, string defaultValue)
        {
            if (!string.IsNullOrEmpty(dateString))
            {
                DateTime formattedDate;
                if (DateTime.TryParse(dateString, out formattedDate))
                {
                    return formattedDate.ToDateString();
                }
                else
                {
                    return defaultValue;
                }
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Parses each side again. Text that fails to parse is kept as given, and an empty end
        /// becomes the localized "none" text, giving "start - end".
        /// </summary>
        private string GetDuration(string start, string end)
        {
            DateTime formattedStart;
            if (DateTime.TryParse(start, out formattedStart))
            {
                start = formattedStart.ToDateString();
            }
            if (!string.IsNullOrEmpty(end))
            {
                DateTime formattedEnd;
                if (DateTime.TryParse(end, out formattedEnd))
                {
                    end = formattedEnd.ToDateString();
                }
            }
            else
            {
                end = Res.strings.none;
            }
            return $"{start} - {end}";
        }
    }

    public class Subscription
    {
        public List<OrgSubscription> ActiveSubscriptions { get; set; }
        public List<OrgSubscription> AvailableSubscriptions { get; set; }
    }

    public class ValidationResponse
    {
        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }
    }
}
