/*
 * Declares async hooks for a view's appearing and disappearing transitions.
 */
using System.Threading.Tasks;

namespace MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

public interface IDisplayTransition
{
    Task OnAppearingAsync();

    Task OnDisappearingAsync();
}
