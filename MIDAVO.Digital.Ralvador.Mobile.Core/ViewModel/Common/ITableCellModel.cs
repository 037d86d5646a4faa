/*
 * Declares a read-only text Content for table cell models.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common
{
    public interface ITableCellModel
    {
        public string Content { get; }
    }
}
