/*
 * Flattens a list of cells, in which a section holds its own child cells, into one index space for
 * table display. Count and Get walk the list in the same order, each item followed by a section's
 * cells, so their indices agree. Nothing is cached, and each call walks the whole list.
 */
using System.Collections.Generic;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common
{
    public class TableCellModel : ITableCellModel
    {
        public string Content { get; set; }
    }

    public class TableModel
    {
        private readonly List<ITableCellModel> _content;

        public TableModel(List<ITableCellModel> content)
        {
            _content = content;
        }

        /// <summary>
        /// Example: [section with 2 cells, plain cell] gives 1 + 2 + 1 = 4. A null content list
        /// gives 0. Only one level is expanded, so a section nested inside a section counts as one
        /// cell.
        /// </summary>
        public int Count
        {
            get
            {
                int result = 0;
                if (_content != null)
                {
                    foreach (ITableCellModel child in _content)
                    {
                        result++;
                        if (child is TableSectionModel section)
                        {
                            foreach (var cell in section.Cells)
                            {
                                result++;
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Example with [section with 2 cells, plain cell]: index 0 is the section, 1 and 2 are its
        /// cells, and 3 is the plain cell. An index outside 0..Count-1 returns null. Count is
        /// computed first, so each call walks the list twice.
        /// </summary>
        public ITableCellModel Get(int index)
        {
            if (0 <= index && index < Count)
            {
                int i = 0;
                foreach (ITableCellModel child in _content)
                {
                    if (i == index)
                    {
                        return child;
                    }
                    i++;
                    if (child is TableSectionModel section)
                    {
                        foreach (var cell in section.Cells)
                        {
                            if (i == index)
                            {
                                return cell;
                            }
                            i++;
                        }
                    }
                }
            }
            return null;
        }
    }

    public class TableSectionModel : ITableCellModel
    {
        public string Content { get; set; }
        public IList<ITableCellModel> Cells { get; set; }
    }
}
