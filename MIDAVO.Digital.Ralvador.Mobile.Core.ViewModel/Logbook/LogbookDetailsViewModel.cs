/*
 * Shows one door-lock or unlock event from the car logbook. Initialize stores the event model and
 * builds a ContactManager for the driver who caused the event. The read-only properties derive
 * display text, coordinates and contact availability from that model, the session's user and the
 * session's current car. The message wording depends on the users: owner wording when the event's
 * user is the session user, named-driver wording when it is someone else, and neutral wording when
 * either user is missing. ContactDriverAsync hands off to the contact manager, and ViewAppeared
 * records a page view.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Dashboard.Contact;
using MIDAVO.Digital.Mobile.Core.Enums;
using MIDAVO.Digital.Mobile.Core.Localization.Resx;
using MIDAVO.Digital.Mobile.Core.Models;
using MIDAVO.Digital.Mobile.Core.Service.Analytics;
using MIDAVO.Digital.Mobile.Core.Service.Platform;
using MIDAVO.Digital.Mobile.Core.Service.Session;
using MIDAVO.Digital.Mobile.Core.Service.UI;

#nullable disable warnings
#nullable enable annotations

namespace MIDAVO.Digital.Ralvador.Mobile.Core.ViewModel.Logbook
{
	public partial class LogbookDetailsViewModel : ViewModel
	{
		private readonly IAnalyticsService _analyticsService;
		private readonly IDialogs _dialogs;
		private readonly ISessionService _sessionService;
		private readonly IUrlService _urlService;

		/// <summary>
		/// Created only by Initialize, and only when a non-null model is passed; ContactDriverAsync
		/// uses it.
		/// </summary>
		private ContactManager _contactManager;

		/// <summary>
		/// The event being shown, which is null until Initialize runs; most getters then return
		/// empty, false or null.
		/// </summary>
		private CarEventLogModel _model;

		public LogbookDetailsViewModel(ISessionService sessionService, IUrlService urlService, IDialogs dialogs,
			IAnalyticsService analyticsService)
		{
			_sessionService = sessionService;
			_urlService = urlService;
			_dialogs = dialogs;
			_analyticsService = analyticsService;
		}

		public string LocAddress => Strings.Address;
		public string LocOdometer => Strings.Kilometerstand;
		public string LocFuel => Strings.Tankstand;

		public bool IsLocked
		{
			get
			{
				bool result = _model != null && _model.EventType == EventType.DoorsLocked;
				return result;
			}
		}

		public bool IsUnlocked
		{
			get
			{
				bool result = _model != null && _model.EventType == EventType.DoorsUnlocked;
				return result;
			}
		}

		public string UserName
		{
			get
			{
				string result = string.Empty;
				if (_model != null)
				{
					result = _model.NameDisplay;
				}

				return result;
			}
		}

		public string CarName
		{
			get
			{
				string result = string.Empty;
				// Read from the session, not from the event model, so it names the car currently
				// selected in the session.
				var car = _sessionService?.Session?.CurrentCar;
				if (car != null)
				{
					result = car.CarName();
				}

				return result;
			}
		}

		public string Message
		{
			get
			{
				string result = string.Empty;
				var user = _sessionService?.Session?.User;
				var userLog = _model?.User;
				// Long date ("D") and short time ("t") in the current culture; both stay null when
				// there is no model.
				string date = _model?.Timestamp.ToString("D");
				string time = _model?.Timestamp.ToString("t");
				// Example: if the event user's Id equals the session user's Id and the event is
				// DoorsLocked, the owner wording gets date and time. A different Id uses the
				// by-user wording with the driver's first name. Any other event type leaves the
				// result empty.
				if (user != null && userLog != null)
				{
					if (userLog.Id == user.Id)
					{
						switch (_model.EventType)
						{
							case EventType.DoorsLocked:
								result = string.Format(Strings.event_message_car_closed_by_owner, date, time);
								break;
							case EventType.DoorsUnlocked:
								result = string.Format(Strings.event_message_car_opened_by_owner, date, time);
								break;
						}
					}
					else
					{
						switch (_model.EventType)
						{
							case EventType.DoorsLocked:
								result = string.Format(Strings.event_message_car_closed_by_user, userLog.FirstName,
									date, time);
								break;
							case EventType.DoorsUnlocked:
								result = string.Format(Strings.event_message_car_opened_by_user, userLog.FirstName,
									date, time);
								break;
						}
					}
				}
				else
				{
					// Reached when either user is unknown; with no model the switch value is null,
					// matches no case, and the message stays empty.
					switch (_model?.EventType)
					{
						case EventType.DoorsLocked:
							result = string.Format(Strings.event_message_car_closed, date, time);
							break;
						case EventType.DoorsUnlocked:
							result = string.Format(Strings.event_message_car_opened, date, time);
							break;
					}
				}

				return result;
			}
		}

		public string Address
		{
			get
			{
				string result = string.Empty;
				if (!string.IsNullOrEmpty(_model?.Address))
				{
					// Each comma followed by a space becomes a line break, so "A, B, C" shows as
					// three lines; a comma with no space after it is kept.
					result = _model.Address.Replace(", ", Environment.NewLine);
				}

				return result;
			}
		}

		public double? CarLatitude
		{
			get
			{
				double? result = null;
				if (_model != null)
				{
					result = _model.Latitude;
				}

				return result;
			}
		}

		public double? CarLongitude
		{
			get
			{
				double? result = null;
				if (_model != null)
				{
					result = _model.Longitude;
				}

				return result;
			}
		}

		public string OdometerDisplay => _model.OdometerDisplay;
		public string FuelDisplay => _model.FuelDisplay;

		public bool IsContactAvailable
		{
			get
			{
				var user = _sessionService?.Session?.User;
				var userLog = _model?.User;
				// The session user gets no contact option for an event they caused themselves.
				if (user != null && userLog != null)
				{
					if (userLog.Id == user.Id)
					{
						return false;
					}
				}

				// IsMessagingAvailable is already true whenever a phone number exists, so this is
				// the same as IsMessagingAvailable.
				return IsPhoneAvailable || IsMessagingAvailable;
			}
		}

		public bool IsPhoneAvailable
		{
			get
			{
				bool result = false;
				var userLog = _model?.User;
				if (userLog != null)
				{
					result = !string.IsNullOrEmpty(userLog.PhoneNumber);
				}

				return result;
			}
		}

		public bool IsMessagingAvailable
		{
			get
			{
				bool result = false;
				var userLog = _model?.User;
				if (userLog != null)
				{
					// Either a phone number or an email address is enough for messaging.
					result = !string.IsNullOrEmpty(userLog.PhoneNumber) || !string.IsNullOrEmpty(userLog.EmailAddress);
				}

				return result;
			}
		}

		[RelayCommand]
		public async Task ContactDriverAsync()
		{
			await _contactManager.ContactAsync();
		}

		public void Initialize(CarEventLogModel model)
		{
			_model = model;
			if (_model != null)
			{
				// The null-conditional reads pass null for every field when the event has no user.
				var driverContact = ContactFactory.CreateDriverContact(_model?.User?.FirstName, _model?.User?.LastName,
					_model?.User?.ImageUrl, _model?.User?.EmailAddress, _model?.User?.PhoneNumber);

				// The manager gets a one-element list holding only this driver.
				_contactManager = new ContactManager(new() { driverContact }, _urlService, _dialogs, _analyticsService);
			}
		}

		public override void ViewAppeared()
		{
			base.ViewAppeared();

			_analyticsService.TrackEventPageView("Logbook", "Details");
		}
	}
}
