using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using Android.App;
using Android.Runtime;
using Android.Text;
using Android.Widget;
using static Android.Widget.CompoundButton;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.App {
    /// <summary>
    /// None of these methods is meant to run. Each one touches the events and properties that
    /// bindings reach only through reflection, so the linker keeps them. Every assignment reads and
    /// writes its member so that both the getter and the setter stay referenced.
    /// </summary>
    public class LinkerPleaseInclude {
        public void Include(Button button) {
            button.Click += (s, e) =>
                button.Text = button.Text + "";
        }

        public void Include(CheckBox checkBox) {
            checkBox.CheckedChange += (sender, args) => checkBox.Checked = !checkBox.Checked;
        }

        public void Include(Switch @switch) {
            @switch.CheckedChange += (sender, args) => @switch.Checked = !@switch.Checked;
        }

        /// <summary>
        /// This overload covers the plain View. The TextView and CheckedTextView overloads below
        /// add TextChanged and Hint, which View does not declare.
        /// </summary>
        public void Include(global::Android.Views.View view) {
            view.Click += (s, e) =>
                view.ContentDescription = view.ContentDescription + "";
        }

        public void Include(TextView text) {
            text.TextChanged += (sender, args) => text.Text = text.Text + "";
            text.Hint = text.Hint + "";
        }

        public void Include(CheckedTextView text) {
            text.TextChanged += (sender, args) => text.Text = text.Text + "";
            text.Hint = text.Hint + "";
        }

        /// <summary>
        /// This overload covers CheckedChange on any CompoundButton, not just the CheckBox and
        /// Switch overloads above.
        /// </summary>
        public void Include(CompoundButton cb) {
            cb.CheckedChange += (sender, args) => cb.Checked = !cb.Checked;
        }

        public void Include(SeekBar sb) {
            sb.ProgressChanged += (sender, args) => sb.Progress = (sb.Progress + 1);
        }

        public void Include(ImageView view) {
            view.Click += (s, e) => view.ContentDescription = view.ContentDescription + "";
        }

        public void Include(Activity act) {
            act.Title = act.Title + "";
        }

        /// <summary>
        ///     Dummy method, used if you directly use INotifyCollectionChanged interface to 
        ///     subscribe to collection changes. Happens evil with Anonymous Linkers
        /// </summary>
        /// <param name="changed"></param>
        public void Include(INotifyCollectionChanged changed) {
            changed.CollectionChanged += (s, e) =>
            {
                // Interpolating every property of the event args references each getter, so none
                // of them is removed.
                var i = $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}";
            };
        }

        /// <summary>
        ///     Dummy method, used if you directly use ICommand interface to subscribe to changes.
        ///     Happens evil with Anonymous Linkers
        /// </summary>
        /// <param name="changed"></param>
        public void Include(ICommand command) {
            command.CanExecuteChanged += (s, e) => {
                // The handler calls CanExecute and Execute as well as subscribing to the event, so
                // all three ICommand members stay referenced.
                if (command.CanExecute(null)) {
                    command.Execute(null);
                }
            };
        }

        /// <summary>
        ///     Dummy method, used if you directly use INotifyPropertyChanged interface to 
        ///     subscribe to changes. Happens evil with Anonymous Linkers
        /// </summary>
        /// <param name="changed"></param>
        public void Include(INotifyPropertyChanged changed) {
            changed.PropertyChanged += (sender, e) =>
            {
                var i = e.PropertyName;
            };
        }
    }
}
