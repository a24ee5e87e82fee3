/*
 * Wraps a Java object so C# code can create it from a MoveData and call its exit(Activity) method,
 * while C# subclasses can override Exit and be called back from Java. The constructor builds the
 * Java peer and binds it to this wrapper. Exit resolves the Java method through class_ref, then
 * picks virtual or nonvirtual dispatch by comparing the runtime type with ThresholdType. Java-side
 * calls of exit come in through n_Exit_Landroid_app_Activity_, which finds the C# wrapper and
 * calls Exit, so an override receives them.
 */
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
		/// <summary>
		/// Every method ID in this type, including the constructor ID, is resolved against this
		/// class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/ExitActivityTransition", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Exit compares this with GetType(). Any C# subclass makes the two differ and sends Exit
		/// down the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExitActivityTransition); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, so no Java constructor runs here.
		/// </summary>
		protected ExitActivityTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static IntPtr id_ctor_Lcom_eltarel_transitions_core_MoveData_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltarel.transitions']/class[@name='ExitActivityTransition']/constructor[@name='ExitActivityTransition' and count(parameter)=1 and parameter[1][@type='com.eltarel.transitions.core.MoveData']]"
		[Register (".ctor", "(Lcom/eltarel/transitions/core/MoveData;)V", "")]
		public unsafe ExitActivityTransition (global::Com.Eltarel.Transitions.Core.MoveData p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object is already bound to this wrapper, so the
			// constructor returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// For a C# subclass, the Java object is created from the subclass's own Java
				// class, found from GetType(), so Java calls reach the C# overrides. The cached
				// base constructor ID is not used on this path.
				if (GetType () != typeof (ExitActivityTransition)) {
					// StartCreateInstance allocates the Java object and SetHandle takes over its
					// local reference before FinishCreateInstance runs the Java constructor, so
					// callbacks made during construction can already find this wrapper.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/eltarel/transitions/core/MoveData;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/eltarel/transitions/core/MoveData;)V", __args);
					return;
				}

				// The constructor ID is looked up on the first exact ExitActivityTransition
				// construction and reused afterwards.
				if (id_ctor_Lcom_eltarel_transitions_core_MoveData_ == IntPtr.Zero)
					id_ctor_Lcom_eltarel_transitions_core_MoveData_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/eltarel/transitions/core/MoveData;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_eltarel_transitions_core_MoveData_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_eltarel_transitions_core_MoveData_, __args);
			} finally {
			}
		}

		static Delegate cb_exit_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetExit_Landroid_app_Activity_Handler ()
		{
			// Created on the first request and cached in the static field, which keeps the
			// delegate reachable for as long as Java may call it.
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
			// Calls through the virtual Exit, so a C# override runs. A base call from that
			// override then reaches Java through the nonvirtual path.
			__this.Exit (p0);
		}
#pragma warning restore 0169

		static IntPtr id_exit_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions']/class[@name='ExitActivityTransition']/method[@name='exit' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("exit", "(Landroid/app/Activity;)V", "GetExit_Landroid_app_Activity_Handler")]
		public virtual unsafe void Exit (global::Android.App.Activity p0)
		{
			// Resolved lazily against class_ref and reused for every later call.
			if (id_exit_Landroid_app_Activity_ == IntPtr.Zero)
				id_exit_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "exit", "(Landroid/app/Activity;)V");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// An exact instance uses a normal virtual call. A subclass uses a nonvirtual call
				// on ThresholdClass, so base.Exit from an override runs the Java method instead of
				// re-entering n_Exit_Landroid_app_Activity_. The nonvirtual path looks up its
				// method ID on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_exit_Landroid_app_Activity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "exit", "(Landroid/app/Activity;)V"), __args);
			} finally {
			}
		}
	}
}
