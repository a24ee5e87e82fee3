/*
 * Binds a Java launcher class to .NET through JNI, in two directions. Each public method lazily
 * looks up and caches its Java method ID, packs its one argument into a JValue array, calls into
 * Java, and wraps any returned object as a managed FragmentTransitionLauncher. The static With is
 * the only way shown to get an instance from a Context. From and Image also return a launcher
 * wrapper, so calls can be chained. The Get…Handler methods build cached delegates for calls from
 * Java; the n_ methods behind them wrap the raw handles and forward to the virtual managed
 * methods, so a managed override runs.
 */
using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/fragment/FragmentTransitionLauncher", DoNotGenerateAcw=true)]
	public partial class FragmentTransitionLauncher : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass the first time class_ref is read and reused afterwards, so the class
		/// lookup by name runs only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/fragment/FragmentTransitionLauncher", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are compared against GetType() in every instance method
		/// to tell an exact instance of this type from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FragmentTransitionLauncher); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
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

		/// <summary>
		/// Java calls this for from. It gets the managed wrapper of the receiver without taking
		/// ownership, then calls the virtual From, so a managed subclass override is what answers.
		/// </summary>
		static IntPtr n_From_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The View reference remains owned by the Java caller.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned wrapper becomes a new local reference that Java receives as the result
			// of from.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.From (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first From call on an exact instance fetches the ID; after that it is
		/// reused.
		/// </summary>
		static IntPtr id_from_Landroid_view_View_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']/method[@name='from' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("from", "(Landroid/view/View;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;", "GetFrom_Landroid_view_View_Handler")]
		public virtual unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher From (global::Android.Views.View p0)
		{
			if (id_from_Landroid_view_View_ == IntPtr.Zero)
				id_from_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "from", "(Landroid/view/View;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;");
			try {
				// One slot per Java parameter, in declaration order, matching the signature in the
				// Register attribute.
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// For an exact instance the call dispatches normally. For a managed subclass, a
				// virtual call would reach the Java override that routes back into the managed
				// override and recurse. The nonvirtual call instead runs this class's Java
				// implementation, and its method ID is looked up on every call rather than cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (JNIEnv.CallObjectMethod  (Handle, id_from_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "from", "(Landroid/view/View;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_image_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for image once and returns the cached one on later calls; the
		/// Register attribute on Image names this method.
		/// </summary>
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

		/// <summary>
		/// Cached ID for image; the subclass path below looks its own ID up each time instead.
		/// </summary>
		static IntPtr id_image_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']/method[@name='image' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("image", "(Landroid/graphics/Bitmap;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;", "GetImage_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher Image (global::Android.Graphics.Bitmap p0)
		{
			if (id_image_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_image_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "image", "(Landroid/graphics/Bitmap;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// Same exact-type test as From: normal dispatch for this type, nonvirtual for
				// subclasses so a managed override is not re-entered.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (JNIEnv.CallObjectMethod  (Handle, id_image_Landroid_graphics_Bitmap_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "image", "(Landroid/graphics/Bitmap;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the android.app.Fragment overload of prepare; the support overload
		/// keeps its own.
		/// </summary>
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
			// Both wrappers are made with DoNotTransfer, so the receiver and the fragment
			// reference stay owned by the Java caller.
			global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Fragment p0 = global::Java.Lang.Object.GetObject<global::Android.App.Fragment> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The static type of p0 picks the android.app.Fragment overload of Prepare.
			__this.Prepare (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The ID is looked up with the android.app.Fragment signature and must not be shared with
		/// the support overload.
		/// </summary>
		static IntPtr id_prepare_Landroid_app_Fragment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']/method[@name='prepare' and count(parameter)=1 and parameter[1][@type='android.app.Fragment']]"
		[Register ("prepare", "(Landroid/app/Fragment;)V", "GetPrepare_Landroid_app_Fragment_Handler")]
		public virtual unsafe void Prepare (global::Android.App.Fragment p0)
		{
			if (id_prepare_Landroid_app_Fragment_ == IntPtr.Zero)
				id_prepare_Landroid_app_Fragment_ = JNIEnv.GetMethodID (class_ref, "prepare", "(Landroid/app/Fragment;)V");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// prepare returns void, so there is no result to wrap or ownership to transfer.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_prepare_Landroid_app_Fragment_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepare", "(Landroid/app/Fragment;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Java has distinct prepare overloads for android.app.Fragment and
		/// android.support.v4.app.Fragment, so each needs its own delegate and method ID.
		/// </summary>
		static Delegate cb_prepare_Landroid_support_v4_app_Fragment_;
#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern as the other handlers, bound to the support Fragment overload.
		/// </summary>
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
			// Because p0 is the support Fragment type, this resolves to the support overload and
			// not the android.app.Fragment one.
			__this.Prepare (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from id_prepare_Landroid_app_Fragment_ because the two JNI signatures differ.
		/// </summary>
		static IntPtr id_prepare_Landroid_support_v4_app_Fragment_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']/method[@name='prepare' and count(parameter)=1 and parameter[1][@type='android.support.v4.app.Fragment']]"
		[Register ("prepare", "(Landroid/support/v4/app/Fragment;)V", "GetPrepare_Landroid_support_v4_app_Fragment_Handler")]
		public virtual unsafe void Prepare (global::Android.Support.V4.App.Fragment p0)
		{
			if (id_prepare_Landroid_support_v4_app_Fragment_ == IntPtr.Zero)
				id_prepare_Landroid_support_v4_app_Fragment_ = JNIEnv.GetMethodID (class_ref, "prepare", "(Landroid/support/v4/app/Fragment;)V");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);

				// Exact instances dispatch virtually; subclasses call the base Java implementation
				// nonvirtually so a managed override is not re-entered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_prepare_Landroid_support_v4_app_Fragment_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepare", "(Landroid/support/v4/app/Fragment;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// With is static and has an empty connector in its Register attribute, so there is no
		/// Java-to-managed handler, and it cannot be overridden.
		/// </summary>
		static IntPtr id_with_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.fragment']/class[@name='FragmentTransitionLauncher']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("with", "(Landroid/content/Context;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;", "")]
		public static unsafe global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher With (global::Android.Content.Context p0)
		{
			// A static method needs GetStaticMethodID; a plain GetMethodID lookup would not find
			// it.
			if (id_with_Landroid_content_Context_ == IntPtr.Zero)
				id_with_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "with", "(Landroid/content/Context;)Lcom/eltarel/transitions/fragment/FragmentTransitionLauncher;");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// There is no exact-type check here because static calls never dispatch on the
				// receiver. TransferLocalRef hands the returned local reference to the new
				// wrapper, which takes over releasing it.
				global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher __ret = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Fragment.FragmentTransitionLauncher> (JNIEnv.CallStaticObjectMethod  (class_ref, id_with_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}
	}
}
