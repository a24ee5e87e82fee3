using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions']/class[@name='ExitActivityTransition']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/ExitActivityTransition", DoNotGenerateAcw=true)]
	public partial class ExitActivityTransition : global::Java.Lang.Object {
		/// <summary>
		/// FindClass fills this on the first use of class_ref and reuses it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/ExitActivityTransition", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExitActivityTransition); }
		}

		protected ExitActivityTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static IntPtr id_ctor_Lcom_eltarel_transitions_core_MoveData_;
		static Delegate cb_exit_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetExit_Landroid_app_Activity_Handler ()
		{
			if (cb_exit_Landroid_app_Activity_ == null)
				cb_exit_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Exit_Landroid_app_Activity_);
			return cb_exit_Landroid_app_Activity_;
		}

		/// <summary>
		/// This bridges a Java call of exit(Activity) to the C# Exit method. Both handles are
		/// borrowed from the JNI call, hence DoNotTransfer.
		/// </summary>
		static void n_Exit_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.ExitActivityTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.ExitActivityTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Activity wrapper is looked up or created around the incoming reference, which
			// stays owned by the caller.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Exit (p0);
		}
#pragma warning restore 0169

		static IntPtr id_exit_Landroid_app_Activity_;
	}
}
