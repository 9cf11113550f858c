/*
 * Row types for the sectioned subscription list. Header is the letter section row, shown beside
 * ListEntry rows, and each row reports its kind through RowType.
 */
namespace Shared.ViewModel.SelfService
{
    public abstract class BaseEntry
    {
        public abstract string Name { get; }
        public abstract RowType RowType { get; }

    }

    public class Header : BaseEntry
    {
        private readonly string name;
        public override string Name => name;

        public override RowType RowType => RowType.HEADER_ITEM;

        public Header(string name)
        {
            this.name = name;
        }
    }
}
