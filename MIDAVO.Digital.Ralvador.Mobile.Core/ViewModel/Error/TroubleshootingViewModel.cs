/*
 * Builds the fixed troubleshooting table from localized strings: an explanation cell followed by
 * three topic sections holding two, two and one cells. Initialize creates the TableModel only
 * once, so later calls keep the first instance. Before Initialize runs, TableModel is null.
 */
using System.Collections.Generic;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Common;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Error
{
    public class TroubleshootingViewModel : ViewModel
    {
        /// <summary>
        /// Set only by Initialize; readers must handle null before the first call.
        /// </summary>
        public TableModel? TableModel { get; private set; }

        public void Initialize()
        {
            // Later calls return without rebuilding, so the strings are read once per instance.
            if (TableModel == null)
            {
                var cellModels = new List<ITableCellModel>()
                {
                    new TableCellModel()
                    {
                        // A top-level cell that stands outside any section.
                        Content = Strings.key_info_explanation
                    },
                    new TableSectionModel()
                    {
                        Content = Strings.key_info_topic_01,
                        Cells = new List<ITableCellModel>()
                        {
                            new TableCellModel()
                            {
                                // Section cells are nested in the section's own Cells list, not
                                // added to the top-level list.
                                Content = Strings.key_info_topic_01_01
                            },
                            new TableCellModel()
                            {
                                Content = Strings.key_info_topic_01_02
                            },
                        },
                    },
                    new TableSectionModel()
                    {
                        Content = Strings.key_info_topic_02,
                        Cells = new List<ITableCellModel>()
                        {
                            new TableCellModel()
                            {
                                Content = Strings.key_info_topic_02_01
                            },
                            new TableCellModel()
                            {
                                Content = Strings.key_info_topic_02_02
                            },
                        },
                    },
                    new TableSectionModel()
                    {
                        Content = Strings.key_info_topic_03,
                        Cells = new List<ITableCellModel>()
                        {
                            new TableCellModel()
                            {
                                Content = Strings.key_info_topic_03_01
                            },
                        },
                    },
                };

                TableModel = new TableModel(cellModels);
            }
        }
    }
}
