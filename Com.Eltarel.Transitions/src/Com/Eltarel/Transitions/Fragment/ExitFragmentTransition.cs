/*
 * Wraps a Java object that is built from a fragment, either a platform Fragment or a
 * support-library Fragment, together with a MoveData. It exposes two startExitListening methods:
 * one without arguments and one that takes a Runnable. Each constructor creates and binds the Java
 * peer. Each method resolves its Java method ID against class_ref, caches it in a static field,
 * and chooses virtual or nonvirtual dispatch by comparing GetType() with ThresholdType. Java calls
 * that reach a C# subclass come back through the n_ handlers, which find the existing wrapper and
 * call the virtual method.
 */
using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='ExitFragmentTransition']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/fragment/ExitFragmentTransition", DoNotGenerateAcw=true)]
	public partial class ExitFragmentTransition : global::Java.Lang.Object {
		/// <summary>
		/// Stays zero until class_ref first resolves the Java class. Later reads of class_ref reuse
		/// the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/fragment/ExitFragmentTransition", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose implementation the nonvirtual calls below must run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance method. Any C# subclass makes the two differ.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ExitFragmentTransition); }
		}

		/// <summary>
		/// Wraps an existing Java reference without running a Java constructor. transfer decides
		/// whether the wrapper owns that reference.
		/// </summary>
		protected ExitFragmentTransition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Each constructor overload has its own cached ID, since the two Java signatures differ
		/// only in the Fragment type.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Fragment_Lcom_eltarel_transitions_core_MoveData_;
		static IntPtr id_ctor_Landroid_support_v4_app_Fragment_Lcom_eltarel_transitions_core_MoveData_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='ExitFragmentTransition']/constructor[@name='ExitFragmentTransition' and count(parameter)=2 and parameter[1][@type='android.app.Fragment'] and parameter[2][@type='com.eltarel.transitions.core.MoveData']]"
		[Register (".ctor", "(Landroid/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V", "")]
		public unsafe ExitFragmentTransition (global::Android.App.Fragment p0, global::Com.Eltarel.Transitions.Core.MoveData p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, the Java object exists and this constructor returns
			// without making another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue[] __args = new JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// A C# subclass needs a Java object of its own Java class, located from GetType(),
				// so that Java-side calls of the overridden methods reach C#.
				if (GetType () != typeof (ExitFragmentTransition)) {
					// StartCreateInstance allocates the object and SetHandle binds it before
					// FinishCreateInstance runs the Java constructor, so callbacks made during
					// construction already find this wrapper.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V", __args);
					return;
				}

				// Only exact ExitFragmentTransition instances use the cached constructor ID. It is
				// looked up on the first such construction.
				if (id_ctor_Landroid_app_Fragment_Lcom_eltarel_transitions_core_MoveData_ == IntPtr.Zero)
					id_ctor_Landroid_app_Fragment_Lcom_eltarel_transitions_core_MoveData_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Fragment_Lcom_eltarel_transitions_core_MoveData_, __args),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs here, with the fragment and the MoveData passed as JNI
				// references.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Fragment_Lcom_eltarel_transitions_core_MoveData_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='ExitFragmentTransition']/constructor[@name='ExitFragmentTransition' and count(parameter)=2 and parameter[1][@type='android.support.v4.app.Fragment'] and parameter[2][@type='com.eltarel.transitions.core.MoveData']]"
		[Register (".ctor", "(Landroid/support/v4/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V", "")]
		public unsafe ExitFragmentTransition (global::Android.Support.V4.App.Fragment p0, global::Com.Eltarel.Transitions.Core.MoveData p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in the platform-Fragment constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue[] __args = new JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Mirrors the other constructor. Only the signature string differs, and it must
				// match the Java constructor exactly or the lookup fails at run time.
				if (GetType () != typeof (ExitFragmentTransition)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/support/v4/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/support/v4/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V", __args);
					return;
				}

				// Cached apart from the platform-Fragment constructor ID because the signatures
				// differ.
				if (id_ctor_Landroid_support_v4_app_Fragment_Lcom_eltarel_transitions_core_MoveData_ == IntPtr.Zero)
					id_ctor_Landroid_support_v4_app_Fragment_Lcom_eltarel_transitions_core_MoveData_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/support/v4/app/Fragment;Lcom/eltarel/transitions/core/MoveData;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_support_v4_app_Fragment_Lcom_eltarel_transitions_core_MoveData_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_support_v4_app_Fragment_Lcom_eltarel_transitions_core_MoveData_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the connector delegate for the no-argument startExitListening. It stays null until
		/// the handler is first requested.
		/// </summary>
		static Delegate cb_startExitListening;
#pragma warning disable 0169
		/// <summary>
		/// This connector is named in the Register attribute of StartExitListening, so renaming it
		/// breaks overriding from C#. The cached delegate is built once and kept reachable.
		/// </summary>
		static Delegate GetStartExitListeningHandler ()
		{
			if (cb_startExitListening == null)
				cb_startExitListening = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartExitListening);
			return cb_startExitListening;
		}

		static void n_StartExitListening (IntPtr jnienv, IntPtr native__this)
		{
			// The this reference belongs to the JNI call, so the wrapper only borrows it.
			global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual method, so the C# override runs.
			__this.StartExitListening ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the no-argument overload, kept apart from the ID of the Runnable overload.
		/// </summary>
		static IntPtr id_startExitListening;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='ExitFragmentTransition']/method[@name='startExitListening' and count(parameter)=0]"
		[Register ("startExitListening", "()V", "GetStartExitListeningHandler")]
		public virtual unsafe void StartExitListening ()
		{
			// The method ID is cached by name and the "()V" signature. It must match the Java
			// method exactly or the lookup fails at run time.
			if (id_startExitListening == IntPtr.Zero)
				id_startExitListening = JNIEnv.GetMethodID (class_ref, "startExitListening", "()V");
			try {

				// A subclass gets the nonvirtual call so the Java implementation runs. A virtual
				// call would dispatch back into a C# override through n_StartExitListening.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startExitListening);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startExitListening", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector delegate for the Runnable overload. It is null until
		/// GetStartExitListening_Ljava_lang_Runnable_Handler first runs.
		/// </summary>
		static Delegate cb_startExitListening_Ljava_lang_Runnable_;
#pragma warning disable 0169
		/// <summary>
		/// This overload takes a Runnable, so it needs its own delegate and method ID, separate
		/// from the no-argument form.
		/// </summary>
		static Delegate GetStartExitListening_Ljava_lang_Runnable_Handler ()
		{
			// Built once and cached, so the same delegate serves every call and stays reachable.
			if (cb_startExitListening_Ljava_lang_Runnable_ == null)
				cb_startExitListening_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartExitListening_Ljava_lang_Runnable_);
			return cb_startExitListening_Ljava_lang_Runnable_;
		}

		static void n_StartExitListening_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.ExitFragmentTransition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Runnable handle is borrowed from the caller and is only wrapped as IRunnable
			// here, not taken over.
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual Runnable overload, so a C# override receives the call.
			__this.StartExitListening (p0);
		}
#pragma warning restore 0169

		static IntPtr id_startExitListening_Ljava_lang_Runnable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='ExitFragmentTransition']/method[@name='startExitListening' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("startExitListening", "(Ljava/lang/Runnable;)V", "GetStartExitListening_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void StartExitListening (global::Java.Lang.IRunnable p0)
		{
			// Resolved with the Runnable signature. The no-argument ID cannot be reused, because
			// JNI identifies a method by its name and signature together.
			if (id_startExitListening_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_startExitListening_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "startExitListening", "(Ljava/lang/Runnable;)V");
			try {
				// The single argument is packed as a JNI value for both call paths below.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// Same dispatch choice as the no-argument overload. The nonvirtual path looks up
				// its method ID on each call instead of using the cached one.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startExitListening_Ljava_lang_Runnable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startExitListening", "(Ljava/lang/Runnable;)V"), __args);
			} finally {
			}
		}
	}
}
