// Stand-in of MvvmLight's Android bindings (GalaSoft.MvvmLight.Helpers, platform part) for this
// machine: a binding to a property of an INotifyPropertyChanged source that runs the app's
// action when the property changes, and a view's Click wired to a command.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;
using Android.Views;

namespace GalaSoft.MvvmLight.Helpers
{
	public enum BindingMode { Default, OneTime, OneWay, TwoWay }

	public abstract class Binding
	{
		public abstract void Detach ();
	}

	public class Binding<TSource, TTarget> : Binding
	{
		readonly INotifyPropertyChanged owner;
		readonly string property;
		Action onSourceChanges;

		internal Binding (Expression<Func<TSource>> source)
		{
			var member = (MemberExpression) source.Body;
			property = member.Member.Name;
			owner = member.Expression == null ? null : Expression.Lambda<Func<object>> (Expression.Convert (member.Expression, typeof (object))).Compile () () as INotifyPropertyChanged;
			if (owner != null)
				owner.PropertyChanged += OnPropertyChanged;
		}

		void OnPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (string.IsNullOrEmpty (e.PropertyName) || e.PropertyName == property)
				onSourceChanges?.Invoke ();
		}

		/// <summary>Runs the action now and each time the source property changes.</summary>
		public Binding<TSource, TTarget> WhenSourceChanges (Action callback)
		{
			onSourceChanges = callback;
			callback ();
			return this;
		}

		public override void Detach ()
		{
			if (owner != null)
				owner.PropertyChanged -= OnPropertyChanged;
		}
	}

	public static class Extensions
	{
		public static Binding<TSource, TSource> SetBinding<TSource> (this object target, Expression<Func<TSource>> sourcePropertyExpression, BindingMode mode = BindingMode.Default)
			=> new Binding<TSource, TSource> (sourcePropertyExpression);

		/// <summary>The view's Click executes the command; the view is enabled while the command can execute.</summary>
		public static void SetCommand (this View element, ICommand command)
		{
			element.Enabled = command.CanExecute (null);
			command.CanExecuteChanged += (s, e) => element.Enabled = command.CanExecute (null);
			element.Click += (s, e) => {
				if (command.CanExecute (null))
					command.Execute (null);
			};
		}
	}
}
