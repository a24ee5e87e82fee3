using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/fragment/FragmentTransitionLauncher", DoNotGenerateAcw=true)]
	public partial class FragmentTransitionLauncher : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/fragment/FragmentTransitionLauncher", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FragmentTransitionLauncher); }
		}

		protected FragmentTransitionLauncher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// This connector is built once and cached. The Register attribute on From must name this
		/// method exactly.
		/// </summary>
		static Delegate cb_from_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetFrom_Landroid_view_View_Handler ()
		{
			if (cb_from_Landroid_view_View_ == null)
				cb_from_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_From_Landroid_view_View_);
			return cb_from_Landroid_view_View_;
		}

		static IntPtr n_From_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The View reference remains owned by the Java caller.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.From (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_from_Landroid_view_View_;

		static Delegate cb_image_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetImage_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_image_Landroid_graphics_Bitmap_ == null)
				cb_image_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Image_Landroid_graphics_Bitmap_);
			return cb_image_Landroid_graphics_Bitmap_;
		}

		static IntPtr n_Image_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Bitmap wrapper is made with DoNotTransfer, so the bitmap reference stays with
			// the Java caller.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result of Image becomes a new local reference that Java receives as the return
			// value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Image (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_image_Landroid_graphics_Bitmap_;

		static Delegate cb_prepare_Landroid_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetPrepare_Landroid_app_Fragment_Handler ()
		{
			if (cb_prepare_Landroid_app_Fragment_ == null)
				cb_prepare_Landroid_app_Fragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prepare_Landroid_app_Fragment_);
			return cb_prepare_Landroid_app_Fragment_;
		}

		/// <summary>
		/// This handles prepare for android.app.Fragment. The support library overload below has a
		/// different JNI signature and is bound separately.
		/// </summary>
		static void n_Prepare_Landroid_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Prepare (p0);
		}
#pragma warning restore 0169

		static IntPtr id_prepare_Landroid_app_Fragment_;

		/// <summary>
		/// Java has distinct prepare overloads for android.app.Fragment and
		/// android.support.v4.app.Fragment, so each needs its own delegate and method ID.
		/// </summary>
		static Delegate cb_prepare_Landroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		static Delegate GetPrepare_Landroid_support_v4_app_Fragment_Handler ()
		{
			if (cb_prepare_Landroid_support_v4_app_Fragment_ == null)
				cb_prepare_Landroid_support_v4_app_Fragment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prepare_Landroid_support_v4_app_Fragment_);
			return cb_prepare_Landroid_support_v4_app_Fragment_;
		}

		static void n_Prepare_Landroid_support_v4_app_Fragment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The support Fragment reference is borrowed from the Java caller and is not released
			// here.
			global::Android.Support.V4.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.Support.V4.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Prepare (p0);
		}
#pragma warning restore 0169

		static IntPtr id_prepare_Landroid_support_v4_app_Fragment_;

		static IntPtr id_with_Landroid_content_Context_;
	}
}
