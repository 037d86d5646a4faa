// Stand-in of the Android host for this machine: the OS version, loopers and handlers, binders,
// the clock. The main looper is the app's main thread, which here is the thread that calls in
// (as Xamarin.Essentials' MainThread stand-in has it): work posted to it runs at once; a
// HandlerThread's looper is a real thread working through its queue.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		JellyBeanMr2 = 18,
		Lollipop = 21,
		M = 23,
		O = 26,
		P = 28,
		Q = 29,
		R = 30,
		S = 31,
		Tiramisu = 33,
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The Android version the app runs on (Android 13).</summary>
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
		}

		public static string Manufacturer => "stand-in";
		public static string Model => "stand-in";
	}

	public static class SystemClock
	{
		static readonly Stopwatch clock = Stopwatch.StartNew ();
		public static long ElapsedRealtime () => clock.ElapsedMilliseconds;
	}

	public enum ThreadPriority { Default = 0, Background = 10 }

	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object
	{
		readonly BlockingCollection<Action> queue;

		Looper (Java.Lang.Thread thread, BlockingCollection<Action> queue)
		{
			Thread = thread;
			this.queue = queue;
		}

		public static Looper MainLooper { get; } = new Looper (new Java.Lang.Thread ("main", -1), null);

		public Java.Lang.Thread Thread { get; }

		internal static Looper Loop (string name)
		{
			var queue = new BlockingCollection<Action> ();
			var ready = new TaskCompletionSource<Looper> ();
			var thread = new System.Threading.Thread (() => {
				ready.SetResult (new Looper (Java.Lang.Thread.CurrentThread (), queue));
				foreach (var work in queue.GetConsumingEnumerable ())
					work ();
			}) { IsBackground = true, Name = name };
			thread.Start ();
			return ready.Task.Result;
		}

		/// <summary>The main thread's SynchronizationContext (the host sets it): runs what is sent at once and what is posted after the main-thread work running now, one at a time, in this context.</summary>
		public sealed class MainContext : System.Threading.SynchronizationContext
		{
			public static readonly MainContext Instance = new MainContext ();

			public override void Post (System.Threading.SendOrPostCallback d, object state) => System.Threading.ThreadPool.QueueUserWorkItem (_ => Send (d, state));

			public override void Send (System.Threading.SendOrPostCallback d, object state)
			{
				var old = Current;
				SetSynchronizationContext (this);
				lock (this) // one piece of main-thread work at a time, as on the main looper
					try { d (state); } finally { SetSynchronizationContext (old); }
			}

			public override System.Threading.SynchronizationContext CreateCopy () => this;
		}

		internal void Enqueue (Action work)
		{
			if (queue == null)
				MainContext.Instance.Send (_ => work (), null);
			else
				queue.Add (work);
		}
	}

	[Register ("android/os/HandlerThread", DoNotGenerateAcw = true)]
	public class HandlerThread : Java.Lang.Object
	{
		readonly string name;

		public HandlerThread (string name, int priority) => this.name = name;

		public Looper Looper { get; private set; }

		public void Start () => Looper = Looper.Loop (name);
	}

	[Register ("android/os/Message", DoNotGenerateAcw = true)]
	public sealed class Message : Java.Lang.Object
	{
		public int What { get; set; }
		public int Arg1 { get; set; }
		public int Arg2 { get; set; }
		public Java.Lang.Object Obj { get; set; }
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
		readonly Looper looper;

		public Handler (Looper looper) => this.looper = looper;

		public virtual void HandleMessage (Message msg) { }

		public Message ObtainMessage () => new Message ();

		public bool SendMessage (Message msg)
		{
			looper.Enqueue (() => HandleMessage (msg));
			return true;
		}

		public bool Post (Action action)
		{
			looper.Enqueue (action);
			return true;
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			Task.Delay (TimeSpan.FromMilliseconds (Math.Max (0, delayMillis))).ContinueWith (_ => looper.Enqueue (action));
			return true;
		}
	}

	[Register ("android/os/IBinder", "", "")]
	public interface IBinder : IJavaObject
	{
	}

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
	}

	[Register ("android/os/ParcelUuid", DoNotGenerateAcw = true)]
	public sealed class ParcelUuid : Java.Lang.Object
	{
		readonly Guid uuid;

		ParcelUuid (Guid uuid) => this.uuid = uuid;

		public static ParcelUuid FromString (string uuid) => new ParcelUuid (Guid.Parse (uuid));

		public override string ToString () => uuid.ToString ();

		public override bool Equals (object obj) => obj is ParcelUuid p && p.uuid == uuid;

		public override int GetHashCode () => uuid.GetHashCode ();
	}
}

namespace Java.Lang
{
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object
	{
		internal Thread (string name, long id)
		{
			Name = name;
			Id = id;
		}

		public string Name { get; }
		public long Id { get; }

		public static Thread CurrentThread () => new Thread (System.Threading.Thread.CurrentThread.Name, System.Threading.Thread.CurrentThread.ManagedThreadId);
	}

	public static class JavaSystem
	{
		public static string GetProperty (string key) => key == "http.agent" ? $"Dalvik/2.1.0 (Linux; U; Android 13; {Android.OS.Build.Model})" : null;
	}
}

namespace Java.Util.Concurrent.Atomic
{
	[Register ("java/util/concurrent/atomic/AtomicBoolean", DoNotGenerateAcw = true)]
	public class AtomicBoolean : Java.Lang.Object
	{
	}
}
