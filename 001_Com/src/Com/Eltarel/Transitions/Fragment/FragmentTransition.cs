using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/fragment/FragmentTransition", DoNotGenerateAcw=true)]
	public partial class FragmentTransition : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/fragment/FragmentTransition", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FragmentTransition); }
		}

		protected FragmentTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Each cb_ field holds its delegate from first use on, so the pointer handed to Java stays
		/// valid.
		/// </summary>
		static Delegate cb_duration_I;
#pragma warning disable 0169
		static Delegate GetDuration_IHandler ()
		{
			if (cb_duration_I == null)
				cb_duration_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Duration_I);
			return cb_duration_I;
		}

		/// <summary>
		/// The int argument arrives unchanged. The C# result goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Duration_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Duration (p0));
		}
#pragma warning restore 0169

		static IntPtr id_duration_I;

		static Delegate cb_start_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_os_Bundle_Handler ()
		{
			if (cb_start_Landroid_os_Bundle_ == null)
				cb_start_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Start_Landroid_os_Bundle_);
			return cb_start_Landroid_os_Bundle_;
		}

		static IntPtr n_Start_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bundle argument is borrowed from the Java caller, so the wrapper must not delete
			// it.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Start (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_start_Landroid_os_Bundle_;

		static Delegate cb_to_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetTo_Landroid_view_View_Handler ()
		{
			if (cb_to_Landroid_view_View_ == null)
				cb_to_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_To_Landroid_view_View_);
			return cb_to_Landroid_view_View_;
		}

		/// <summary>
		/// The View handle is borrowed for the call's duration. The returned object is handed back
		/// as a fresh local reference.
		/// </summary>
		static IntPtr n_To_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.To (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_to_Landroid_view_View_;

		static IntPtr id_with_Landroid_app_Fragment_;

		static IntPtr id_with_Landroid_support_v4_app_Fragment_;
	}
}
