/*
 * Records the last view signal ViewModelBase received, so that a repeat of the same signal is
 * skipped.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure.Internal;

internal enum SignalState
{
    Undefined,
    ViewAppeared,
    ViewDisappeared,
}
