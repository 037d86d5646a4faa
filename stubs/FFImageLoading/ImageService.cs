// Stand-in of the Xamarin.FFImageLoading package (core) for this machine, written from the app's calls.
// It describes what to load; putting the image into a view is the platform part's work.
using System.Collections.Concurrent;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public bool Initialized { get; private set; }

        /// <summary>Loaded images by key; the platform part that loads them fills it.</summary>
        public ConcurrentDictionary<string, object> MemoryCache { get; } = new ConcurrentDictionary<string, object>();

        public void Initialize() => Initialized = true;

        public void InvalidateMemoryCache() => MemoryCache.Clear();

        public TaskParameter LoadUrl(string url) => new TaskParameter(LoadSource.Url, url);

        public TaskParameter LoadFile(string filepath) => new TaskParameter(LoadSource.Filepath, filepath);

        public TaskParameter LoadCompiledResource(string resourceName) => new TaskParameter(LoadSource.CompiledResource, resourceName);
    }
}

namespace FFImageLoading.Work
{
    public enum LoadSource
    {
        Url,
        Filepath,
        CompiledResource,
    }

    /// <summary>A transformation applied to an image once it is loaded.</summary>
    public interface ITransformation
    {
    }

    /// <summary>What to load, from where, with which transformations and what to do on an error.</summary>
    public class TaskParameter
    {
        public TaskParameter(LoadSource source, string path)
        {
            Source = source;
            Path = path;
        }

        public LoadSource Source { get; }

        public string Path { get; }

        public System.Collections.Generic.List<ITransformation> Transformations { get; } = new System.Collections.Generic.List<ITransformation>();

        public System.Action<System.Exception> OnError { get; private set; }

        public TaskParameter Error(System.Action<System.Exception> action)
        {
            OnError = action;
            return this;
        }

        public TaskParameter Transform(ITransformation transformation)
        {
            Transformations.Add(transformation);
            return this;
        }
    }
}
