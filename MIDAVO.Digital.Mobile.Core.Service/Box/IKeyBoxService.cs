/*
 * Contract for working with key boxes: login and logout, scanning and reachability checks,
 * triggering a box, querying keys and notifications, and downloading then installing firmware.
 * Results arrive as ServiceResult tasks, observables, events or completion callbacks.
 */
using System;
using System.Threading.Tasks;
using MIDAVO.Digital.Mobile.Core.Models;
using System.Collections.Generic;

namespace MIDAVO.Digital.Mobile.Core.Service.Box
{
    public interface IKeyBoxService
    {
        IObservable<IEnumerable<LocalKeyInfo>> LocalKeysObservable { get; }

        Task<ServiceResult<bool>> LoginAsync();

        Task<ServiceResult<bool>> LogoutAsync();

        void StartScanning();

        void StopScanning();

        event EventHandler OnBoxAvailabilityChanged;

        bool IsBoxInReach(string boxId);

        IObservable<ServiceResult<BoxResult>> TriggerBoxObservable(string boxId, string customCommandData);

        IObservable<ServiceResult<string>> FirmwareObservable(string boxId);

        void PollForNotifications(Action onCompleted);

        void QueryLocalKeys(Action<IList<LocalKeyInfo>> onCompleted);

        void UpdateLocalKeyInformation();

        Task<ServiceResult<object>> DownloadFirmwareAsync(string boxId, string firmwareId);

        /// <summary>
        /// The package parameter is typed object, the same as the payload type in the result of
        /// DownloadFirmwareAsync.
        /// </summary>
        Task<ServiceResult<bool>> InstallFirmwareAsync(string boxId, object firmwarePackage, Action<int> percentProgressCallback);
    }
}
