// Stand-in of the Xamarin.FFImageLoading.Forms package for this machine, written from the app's calls.
// A Forms Image (Source, Aspect) that also keeps the caching options and transformations the XAML sets.
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(
            nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty TransformationsProperty = BindableProperty.Create(
            nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage), null,
            defaultValueCreator: b => new List<ITransformation>());

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        public List<ITransformation> Transformations
        {
            get => (List<ITransformation>)GetValue(TransformationsProperty);
            set => SetValue(TransformationsProperty, value);
        }
    }
}
