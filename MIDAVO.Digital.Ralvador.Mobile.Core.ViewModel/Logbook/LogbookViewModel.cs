/*
 * Loads the car's event logbook in pages of PageSize and appends them to Items, publishing
 * MsgUpdateList through Notifier after each page that adds entries. LoadMore runs on both view
 * appearing and view appeared. The _updateInProgress flag makes a call a no-op while a page
 * request is still running.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Backend.Cars;
using MIDAVO.Digital.Mobile.Core.Service.Session;

#nullable disable warnings
#nullable enable annotations

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook
{
	public partial class LogbookViewModel : ViewModel
	{
		public const int PageSize = 20;
		public static readonly string MsgUpdateList = "LogbookViewModel:MsgUpdateList";

		private readonly IAnalyticsService _analyticsService;
		private readonly ICarService _carService;
		private readonly ISessionService _sessionService;
		/// <summary>
		/// Set before the background load starts and cleared in its finally block; while it is set,
		/// LoadMore returns at once.
		/// </summary>
		private bool _updateInProgress;

		public LogbookViewModel(ISessionService sessionService, ICarService carService, IAnalyticsService analyticsService)
		{
			_sessionService = sessionService;
			_carService = carService;
			_analyticsService = analyticsService;
		}

		public List<CarEventLogModel> Items { get; } = new();

		public string Title => Strings.My + " " + Strings.Logbook;
		public string LocDisclaimer => Strings.logbook_disclaimer;

		public override async Task OnViewAppearingAsync()
		{
			await base.OnViewAppearingAsync();

			LoadMore();
		}

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            LoadMore();
			
			_analyticsService.TrackEventPageView("Logbook", "List");
        }

        public void LoadMore()
		{
			if (!_updateInProgress)
			{
				_updateInProgress = true;
				// Runs without being awaited. A failed load is dropped and _updateInProgress is
				// reset, so a later call can load again.
				_ = Task.Run(async () =>
				{
					try
					{
						var carId = _sessionService.Session.CurrentCarId;
						var userId = _sessionService.Session.User.Id;
						// Integer division picks the next page to fetch: with 40 items loaded,
						// page 2 is requested with size 20.
						var pageIndex = Items.Count / PageSize;
						var res = await _carService.GetEvents(userId, carId, pageIndex, PageSize);
						var newItems = res.Model;
						if (newItems != null)
						{
							// Check update is still needed
							if (Items.Count < (pageIndex * PageSize) + newItems.Count)
							{
								Items.AddRange(res.Model);
								Notifier.OnNext(MsgUpdateList);
							}
						}
					}
					catch
					{
						// A failed load is dropped; a later call can load again.
					}
					finally
					{
						_updateInProgress = false;
					}
				});
			}
		}
	}
}
