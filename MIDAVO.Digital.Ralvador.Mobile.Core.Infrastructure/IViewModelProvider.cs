/*
 * Exposes a typed view model; covariance lets a provider of a derived view model serve as a
 * provider of ViewModelBase.
 */
namespace MIDAVO.Digital.Ralvador.Mobile.Core.Infrastructure;

public interface IViewModelProvider<out T> where T : ViewModelBase
{
    T ViewModel { get; }
}
