/*
 * Contract for ViewModelBase: initialization from a string payload, plus appearing and
 * disappearing signals.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

public interface INavigatable
{
    Task InitializeAsync(string payload);

    Task SignalViewAppearingAsync();

    Task SignalViewDisappearingAsync();
}
