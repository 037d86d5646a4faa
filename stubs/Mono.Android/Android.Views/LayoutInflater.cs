// Stand-in of the Android host for this machine: inflates the app's own layouts. The ids come
// from the app's Resource class (named by [assembly: ResourceDesigner(..., IsApplication = true)]);
// the files are the app's Resources/layout/*.xml, copied next to the app's assembly; strings
// ("@string/x") come from its Resources/values/*.xml. A view element names a widget
// (TextView, android.widget.TextView) or any class registered under that Java name.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		LayoutInflater (Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create (Load ("layout", AppResources.Name ("Layout", resource)).Root);
			// With attachToRoot false the root is not used at all; Android still takes the view's
			// layout parameters from it.
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		static XDocument Load (string folder, string name) => XDocument.Load (Path.Combine (AppContext.BaseDirectory, "Resources", folder, name + ".xml"));

		View Create (XElement element)
		{
			// The include element's own android:id and layout attributes are ignored; Android
			// applies them to the included root view.
			if (element.Name.LocalName == "include")
				return Create (Load ("layout", Reference ((string) element.Attribute ("layout"))).Root);
			// Views are built through their Context constructor, and only id, text and visibility
			// are read from the element; Android passes every attribute to the constructor that
			// takes an attribute set.
			var view = (View) Activator.CreateInstance (ViewType (element.Name.LocalName), context);
			var id = (string) element.Attribute (android + "id");
			if (id != null)
				view.Id = AppResources.Id ("Id", Reference (id));
			var text = (string) element.Attribute (android + "text");
			if (view is Widget.TextView textView && text != null)
				textView.Text = text.StartsWith ("@string/") ? AppResources.GetString (Reference (text)) : text;
			if (Enum.TryParse<ViewStates> ((string) element.Attribute (android + "visibility"), true, out var visibility))
				view.Visibility = visibility;
			if (view is ViewGroup group)
				foreach (var child in element.Elements ())
					group.AddView (Create (child));
			return view;
		}

		static string Reference (string value) => value.Substring (value.IndexOf ('/') + 1);

		static Type ViewType (string name)
		{
			var type = name.Contains ('.')
				? TypeManager.GetJavaToManagedType (name.Replace ('.', '/'))
				: TypeManager.GetJavaToManagedType ("android/widget/" + name) ?? TypeManager.GetJavaToManagedType ("android/view/" + name);
			return type ?? throw new InflateException ("Error inflating class " + name);
		}
	}

	[Register ("android/view/InflateException", DoNotGenerateAcw = true)]
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}

	/// <summary>The app's Resource class and its resource files.</summary>
	static class AppResources
	{
		static Type resource;

		static Type Resource => resource ?? (resource = AppDomain.CurrentDomain.GetAssemblies ()
			.Select (a => (a, d: a.GetCustomAttribute<ResourceDesignerAttribute> ()))
			.Where (x => x.d != null && x.d.IsApplication)
			.Select (x => x.a.GetType (x.d.FullName))
			.FirstOrDefault () ?? throw new InvalidOperationException ("No [assembly: ResourceDesigner(IsApplication = true)] loaded"));

		static FieldInfo[] Fields (string kind) => Resource.GetNestedType (kind)?.GetFields (BindingFlags.Public | BindingFlags.Static) ?? Array.Empty<FieldInfo> ();

		public static string Name (string kind, int id)
		{
			return Fields (kind).FirstOrDefault (f => (int) f.GetValue (null) == id)?.Name
				?? throw new Android.Content.Res.Resources.NotFoundException ($"Resource ID #0x{id:x}");
		}

		public static int Id (string kind, string name)
		{
			var field = Fields (kind).FirstOrDefault (f => f.Name == name) ?? throw new Android.Content.Res.Resources.NotFoundException ($"{kind}/{name}");
			return (int) field.GetValue (null);
		}

		public static string GetString (string name) => GetValue ("string", name);

		public static string GetValue (string kind, string name)
		{
			var folder = Path.Combine (AppContext.BaseDirectory, "Resources", "values");
			return Directory.GetFiles (folder, "*.xml").SelectMany (f => XDocument.Load (f).Root.Elements (kind))
				.FirstOrDefault (e => (string) e.Attribute ("name") == name)?.Value
				?? throw new Android.Content.Res.Resources.NotFoundException (kind + "/" + name);
		}
	}
}

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}
	}
}
