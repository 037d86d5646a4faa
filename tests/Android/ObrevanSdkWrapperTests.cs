/*
 * Checks that ObrevanSdkWrapper calls reach Java-side handlers registered with JavaSide under a
 * class name and JNI method signature, and that Java-side calls to callbacks land in the C#
 * objects passed in. The first test registers handlers for the wrapper and for
 * FirmwareUpgradeProgress, then checks return values, passed arguments and callbacks. The second
 * expects NoClassDefFoundError when a bound class has no registered side.
 */
using System.Collections.Generic;
using Com.Ralvador.Tapkeywrapperlib;
using Java.Interop;
using Xunit;

namespace Ralvador.Tests.Android
{
	/// <summary>
	/// xUnit runs this class one test at a time with the other classes in the "Java sides"
	/// collection.
	/// </summary>
	[Collection ("Java sides")]
	public class ObrevanSdkWrapperTests
	{
		const string Wrapper = "com/ralvador/tapkeywrapperlib/ObrevanSdkWrapper";
		const string Progress = "com/ralvador/tapkeywrapperlib/FirmwareUpgradeProgress";

		class OnProgress : Java.Lang.Object, IFunc
		{
			/// <summary>
			/// Starts at -1, so a progress callback that never arrives fails the check for 4.
			/// </summary>
			public int Chunks = -1;
			public Java.Lang.Object Invoke (Java.Lang.Object p0)
			{
				Chunks = ((FirmwareUpgradeProgress) p0).NofChunksCompleted;
				return null;
			}
		}

		class OnFinally : Java.Lang.Object, IAction
		{
			public bool Called;
			public void Invoke () => Called = true;
		}

		[Fact]
		public void Calls_go_through_the_binding_to_the_registered_Java_side_and_back ()
		{
			var seen = new List<object> ();
			JavaSide.Register (new JavaSide (Wrapper)
				.On ("isLockNearby.(Ljava/lang/String;)Z", (self, a) => (string) a [0] == "lock-1")
				.On ("getUserId.()Ljava/lang/String;", (self, a) => "user-7")
				.On ("upgradeFirmware.(Ljava/lang/String;Lcom/ralvador/tapkeywrapperlib/FirmwarePackage;ILcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Func;Lcom/ralvador/tapkeywrapperlib/Action;)V", (self, a) => {
					seen.AddRange (a);
					var progress = new JavaObject (Progress);
					// The handler reports the passed chunk count plus one, so the 3 given to
					// UpgradeFirmware comes back as 4 in onProgress.Chunks.
					progress.Fields ["chunks"] = (int) a [2] + 1;
					// a[3] is onProgress and a[5] is onFinally, so these calls go back into the C#
					// callback objects.
					JavaSide.Call (a [3], "invoke.(Ljava/lang/Object;)Ljava/lang/Object;", progress);
					JavaSide.Call (a [5], "invoke.()V");
					return null;
				}));
			JavaSide.Register (new JavaSide (Progress)
				.On ("getNofChunksCompleted.()I", (self, a) => self.Fields ["chunks"]));

			var sdk = new ObrevanSdkWrapper ();
			var onProgress = new OnProgress ();
			var onFinally = new OnFinally ();
			sdk.UpgradeFirmware ("lock-1", null, 3, onProgress, null, onFinally);

			Assert.True (sdk.IsLockNearby ("lock-1"));
			Assert.False (sdk.IsLockNearby ("lock-2"));
			Assert.Equal ("user-7", sdk.UserId);
			// The nulls for the firmware package and the second Func must reach the Java side
			// unchanged, and the callbacks must arrive as the same instances.
			Assert.Equal (new object[] { "lock-1", null, 3, onProgress, null, onFinally }, seen);
			Assert.Equal (4, onProgress.Chunks);
			Assert.True (onFinally.Called);
		}

		[Fact]
		public void A_class_without_Java_side_fails_as_a_missing_class ()
		{
			Assert.Throws<Java.Lang.NoClassDefFoundError> (() => new Logging ());
		}
	}
}
