/*
 * Wraps a Java object whose instance methods return further wrappers. Duration and To return a
 * FragmentTransition, and Start takes a Bundle and returns an ExitFragmentTransition. Instances
 * come from the static With overloads, one for each Fragment type. Each instance method resolves
 * and caches its Java method ID, picks virtual or nonvirtual dispatch by comparing GetType() with
 * ThresholdType, and wraps the returned local reference with TransferLocalRef. Overrides in C#
 * subclasses are reached from Java through the n_ handlers, which hand each result back to Java as
 * a local reference.
 */
using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/fragment/FragmentTransition", DoNotGenerateAcw=true)]
	public partial class FragmentTransition : global::Java.Lang.Object {
		/// <summary>
		/// Stays zero until class_ref first runs FindClass. The resolved handle is then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID below, static or instance, is looked up against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/fragment/FragmentTransition", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the nonvirtual calls the Java class whose implementation they must run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Differs from GetType() only for C# subclasses, and that difference is what sends the
		/// instance methods down the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FragmentTransition); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference, such as one returned from With.
		/// No Java constructor runs here.
		/// </summary>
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
			// Created on the first request and then reused, so Java always receives the same
			// delegate.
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
			// The this reference belongs to the JNI call and is only borrowed.
			global::Com.Eltarel.Transitions.Fragment.FragmentTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual Duration lets a C# override decide which object is returned.
			return JNIEnv.ToLocalJniHandle (__this.Duration (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for duration(int), resolved on the first call.
		/// </summary>
		static IntPtr id_duration_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']/method[@name='duration' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("duration", "(I)Lcom/eltarel/transitions/fragment/FragmentTransition;", "GetDuration_IHandler")]
		public virtual unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransition Duration (int p0)
		{
			// The signature includes the FragmentTransition return type. It must match the Java
			// declaration exactly or GetMethodID fails at run time.
			if (id_duration_I == IntPtr.Zero)
				id_duration_I = JNIEnv.GetMethodID (class_ref, "duration", "(I)Lcom/eltarel/transitions/fragment/FragmentTransition;");
			try {
				JValue[] __args = new JValue [1];
				// The int is passed as a JNI int without conversion.
				__args [0] = new JValue (p0);

				// An exact FragmentTransition uses a virtual call. A subclass calls the Java
				// implementation nonvirtually, so base.Duration from an override does not re-enter
				// n_Duration_I. In both cases GetObject takes ownership of the returned local
				// reference through TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (JNIEnv.CallObjectMethod  (Handle, id_duration_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "duration", "(I)Lcom/eltarel/transitions/fragment/FragmentTransition;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_start_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_os_Bundle_Handler ()
		{
			// Cached after the first creation, so the delegate handed to Java stays reachable.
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
			// The virtual Start runs, so a C# override supplies the ExitFragmentTransition. Its
			// handle goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Start (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for start(Bundle). Its Java return type is ExitFragmentTransition, not
		/// FragmentTransition.
		/// </summary>
		static IntPtr id_start_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']/method[@name='start' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("start", "(Landroid/os/Bundle;)Lcom/eltarel/transitions/fragment/ExitFragmentTransition;", "GetStart_Landroid_os_Bundle_Handler")]
		public virtual unsafe global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition Start (global::Android.OS.Bundle p0)
		{
			if (id_start_Landroid_os_Bundle_ == IntPtr.Zero)
				id_start_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "start", "(Landroid/os/Bundle;)Lcom/eltarel/transitions/fragment/ExitFragmentTransition;");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// Same dispatch choice as in Duration. The result is wrapped as an
				// ExitFragmentTransition, on which StartExitListening can then be called.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition> (JNIEnv.CallObjectMethod  (Handle, id_start_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "(Landroid/os/Bundle;)Lcom/eltarel/transitions/fragment/ExitFragmentTransition;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_to_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetTo_Landroid_view_View_Handler ()
		{
			// Built once, then reused for every later request.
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
			// Calling the virtual To lets a C# override decide which FragmentTransition is
			// returned.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.To (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for to(View), resolved on the first call.
		/// </summary>
		static IntPtr id_to_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']/method[@name='to' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("to", "(Landroid/view/View;)Lcom/eltarel/transitions/fragment/FragmentTransition;", "GetTo_Landroid_view_View_Handler")]
		public virtual unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransition To (global::Android.Views.View p0)
		{
			if (id_to_Landroid_view_View_ == IntPtr.Zero)
				id_to_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "to", "(Landroid/view/View;)Lcom/eltarel/transitions/fragment/FragmentTransition;");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// Virtual call for an exact FragmentTransition and nonvirtual call on
				// ThresholdClass for a subclass. As in Duration, the result is wrapped under
				// TransferLocalRef.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (JNIEnv.CallObjectMethod  (Handle, id_to_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "to", "(Landroid/view/View;)Lcom/eltarel/transitions/fragment/FragmentTransition;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The empty third Register argument means With has no connector, because a static method
		/// cannot be overridden from C#.
		/// </summary>
		static IntPtr id_with_Landroid_app_Fragment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.app.Fragment']]"
		[Register ("with", "(Landroid/app/Fragment;)Lcom/eltarel/transitions/fragment/FragmentTransition;", "")]
		public static unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransition With (global::Android.App.Fragment p0)
		{
			// Looked up with GetStaticMethodID because with is static in Java. The ID is cached
			// after the first call.
			if (id_with_Landroid_app_Fragment_ == IntPtr.Zero)
				id_with_Landroid_app_Fragment_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Landroid/app/Fragment;)Lcom/eltarel/transitions/fragment/FragmentTransition;");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// The call is made on the class, not on an instance. The returned local reference
				// is taken over by the wrapper, so no DeleteLocalRef is needed here.
				global::Com.Eltarel.Transitions.Fragment.FragmentTransition __ret = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (JNIEnv.CallStaticObjectMethod  (class_ref, id_with_Landroid_app_Fragment_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Separate cached ID for the support-library overload, since JNI tells the two with
		/// methods apart only by signature.
		/// </summary>
		static IntPtr id_with_Landroid_support_v4_app_Fragment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransition']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.support.v4.app.Fragment']]"
		[Register ("with", "(Landroid/support/v4/app/Fragment;)Lcom/eltarel/transitions/fragment/FragmentTransition;", "")]
		public static unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransition With (global::Android.Support.V4.App.Fragment p0)
		{
			// Looked up with GetStaticMethodID and cached, like the platform-Fragment overload.
			if (id_with_Landroid_support_v4_app_Fragment_ == IntPtr.Zero)
				id_with_Landroid_support_v4_app_Fragment_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Landroid/support/v4/app/Fragment;)Lcom/eltarel/transitions/fragment/FragmentTransition;");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// Same static call as the other With, passing the support-library Fragment
				// reference instead.
				global::Com.Eltarel.Transitions.Fragment.FragmentTransition __ret = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransition> (JNIEnv.CallStaticObjectMethod  (class_ref, id_with_Landroid_support_v4_app_Fragment_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}
	}
}
