/*
 * Navigation contract: go to a view model type given by generic argument, with optional title and
 * payload, or pop.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

public interface INavigationManager
{
    Task NavigateToAsync<T>(string title = null, string payload = null) where T : ViewModelBase;

    Task PopAsync();
}
