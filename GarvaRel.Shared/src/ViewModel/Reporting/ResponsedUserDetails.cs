/*
 * Entries of the reporting detail list: each ResponsedUserDetails holds either a section header or
 * a row, with a flag telling which, alongside the plain data classes for headers and rows.
 */
using System;

namespace GarvaRel.Shared.ViewModel.Reporting
{
    /// <summary>
    /// The setters are private, so entries are made through CreateRow or CreateSection; a row entry
    /// has a null Section and a section entry has a null Row.
    /// </summary>
    public class ResponsedUserDetails
    {
        private SectionItem Section { get; set; }
        private RowItem Row { get; set; }
        private bool isRow { get; set; }

        public static ResponsedUserDetails CreateRow(RowItem row)
        {
            return new ResponsedUserDetails()
            {
                Row = row,
                isRow = true
            };
        }

        public static ResponsedUserDetails CreateSection(SectionItem section)
        {
            return new ResponsedUserDetails()
            {
                Section = section,
                isRow = false
            };
        }

        public RowItem GetRow()
        {
            return Row;
        }

        public SectionItem GetSection()
        {
            return Section;
        }

        public bool IsRow()
        {
            return isRow;
        }
    }

    public class SectionItem
    {
        public string Section { get; set; }
        public bool IsRequired { get; set; }
    }
    /// <summary>
    /// The four position and style flags are set by AlertSummaryUserDetailsViewModel.CreateRow;
    /// Type lets its getters pick out call and email rows.
    /// </summary>
    public class RowItem
    {
        public string Title { get; set; }
        public string Value { get; set; }
        public bool IsTop { get; set; }
        public bool IsBottom { get; set; }
        public bool IsSingle { get; set; }
        public bool ChangeStyle { get; set; }
        public ViewType Type { get; set; }
    }
}
