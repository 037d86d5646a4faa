/*
 * Holds car selection items under a fixed name as an observable collection, so bound list views
 * can show grouped vehicles.
 */
using System.Collections.Generic;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Main.Vehicles
{
    public class VehiclesGroup : System.Collections.ObjectModel.ObservableCollection<CarSelectionItemModel>
    {
        public string Name { get; }

        public VehiclesGroup(string name, IEnumerable<CarSelectionItemModel> vehicles) : base(vehicles)
        {
            Name = name;
        }

        /// <summary>
        /// Returns the name, so anything rendering the group as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
