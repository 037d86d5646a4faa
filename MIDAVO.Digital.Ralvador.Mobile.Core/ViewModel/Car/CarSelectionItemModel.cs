/*
 * Wraps one CarModel as a row in a car selection list. Every display value is null-safe and falls
 * back to empty text, or to -1 for Id, when no car is set. The subline shows the brand and model,
 * or the assignment start once that start lies in the future. HasDigitalKey is a three-state flag,
 * and its setter announces the two indicator properties derived from it.
 */
using System;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Car
{
    public class CarSelectionItemModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        #region Constructor

        public CarSelectionItemModel(CarModel carModel)
        {
            Car = carModel;
        }

        #endregion

        #region Properties

        public CarModel Car { get; private set; }

        /// <summary>
        /// -1 stands for a missing car.
        /// </summary>
        public int Id => Car?.Id ?? -1;

        public string Name => Car?.Name ?? string.Empty;

        public string Brand => Car?.BrandModel() ?? string.Empty;

        public string LicensePlate => Car?.LicensePlate ?? string.Empty;

        /// <summary>
        /// Like the other properties this falls back to an empty value when Car is missing.
        /// </summary>
        public string ImageUrl => Car?.SmallImageUrl ?? string.Empty;

        public DateTimeOffset? AssignmentBegin => Car?.AssignmentBegin;

        public string BoxId => Car?.BoxId();

        public string MainLine => Name;

        public string SubLine
        {
            get
            {
                string brandModel = Brand;
                // Example: with a begin one day ahead, the result is the AssignmentBegin label,
                // the local short date, " / " and the short time. A past or missing begin keeps
                // Brand.
                if (AssignmentBegin != null && DateTimeOffset.Now<AssignmentBegin.Value)
                {
                    DateTimeOffset beginDate = AssignmentBegin.Value;
                    DateTime begin = beginDate.LocalDateTime;
                    brandModel = $"{Strings.AssignmentBegin}: {begin.Date:d} / {begin:t}";
                }
                return brandModel;
            }
        }

        /// <summary>
        /// Both null and false count as a warning in ShowDigitalKeyWarning.
        /// </summary>
        private bool? _hasDigitalKey;

        public bool? HasDigitalKey
        {
            get => _hasDigitalKey;
            set
            {
                // SetProperty returns false for an unchanged value, so the dependent notifications
                // fire only on a real change.
                if (SetProperty(ref _hasDigitalKey, value))
                {
                    OnPropertyChanged(nameof(ShowDigitalKeyOk));
                    OnPropertyChanged(nameof(ShowDigitalKeyWarning));
                }
            }
        }
        public bool ShowDigitalKeyOk => HasDigitalKey == true;

        public bool ShowDigitalKeyWarning => HasDigitalKey == false || HasDigitalKey == null;

        public bool HasCarApi => Car?.HasCarApi ?? false;

        #endregion
    }
}
