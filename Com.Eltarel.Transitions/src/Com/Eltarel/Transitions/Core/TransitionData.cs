/*
 * Exposes the Java class com/eltarel/transitions/core/TransitionData to .NET as a wrapper that
 * reaches the Java object only through JNI. The properties read and write the Java instance fields
 * directly: one string path and four int thumbnail values. The field, method and constructor IDs
 * are looked up on first use and then cached in static fields shared by every instance. The
 * constructors create the Java object, either directly by constructor ID or by managed type when a
 * subclass is being built. The Bundle getter calls Java's getBundle, and n_GetBundle lets Java
 * call back into a managed override.
 */
using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/core/TransitionData", DoNotGenerateAcw=true)]
	public class TransitionData : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='EXTRA_IMAGE_HEIGHT']"
		[Register ("EXTRA_IMAGE_HEIGHT")]
		public const string ExtraImageHeight = (string) ".height";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='EXTRA_IMAGE_LEFT']"
		[Register ("EXTRA_IMAGE_LEFT")]
		public const string ExtraImageLeft = (string) ".left";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='EXTRA_IMAGE_PATH']"
		[Register ("EXTRA_IMAGE_PATH")]
		public const string ExtraImagePath = (string) ".imageFilePath";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='EXTRA_IMAGE_TOP']"
		[Register ("EXTRA_IMAGE_TOP")]
		public const string ExtraImageTop = (string) ".top";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='EXTRA_IMAGE_WIDTH']"
		[Register ("EXTRA_IMAGE_WIDTH")]
		public const string ExtraImageWidth = (string) ".width";
		/// <summary>
		/// Shared by all instances and zero until first use; the getter and the setter both fill it
		/// the same way, so either may run first.
		/// </summary>
		static IntPtr imageFilePath_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='imageFilePath']"
		[Register ("imageFilePath")]
		public unsafe string ImageFilePath {
			get {
				if (imageFilePath_jfieldId == IntPtr.Zero)
					imageFilePath_jfieldId = JNIEnv.GetFieldID (class_ref, "imageFilePath", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, imageFilePath_jfieldId);
				// TransferLocalRef hands the local reference from GetObjectField to GetString,
				// which releases it after copying the text, so no separate DeleteLocalRef is
				// needed.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (imageFilePath_jfieldId == IntPtr.Zero)
					imageFilePath_jfieldId = JNIEnv.GetFieldID (class_ref, "imageFilePath", "Ljava/lang/String;");
				// The Java string made here is a local reference owned by this method; the finally
				// deletes it even if SetField throws, and the Java field keeps its own reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, imageFilePath_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr thumbnailHeight_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='thumbnailHeight']"
		[Register ("thumbnailHeight")]
		public int ThumbnailHeight {
			get {
				if (thumbnailHeight_jfieldId == IntPtr.Zero)
					thumbnailHeight_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailHeight", "I");
				// An int field (signature "I") comes back by value, so there is no reference to
				// release, unlike the string property.
				return JNIEnv.GetIntField (Handle, thumbnailHeight_jfieldId);
			} 
			set {
				if (thumbnailHeight_jfieldId == IntPtr.Zero)
					thumbnailHeight_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailHeight", "I");
				JNIEnv.SetField (Handle, thumbnailHeight_jfieldId, value);
			}
		}

		static IntPtr thumbnailLeft_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='thumbnailLeft']"
		[Register ("thumbnailLeft")]
		public int ThumbnailLeft {
			get {
				if (thumbnailLeft_jfieldId == IntPtr.Zero)
					thumbnailLeft_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailLeft", "I");
				return JNIEnv.GetIntField (Handle, thumbnailLeft_jfieldId);
			} 
			set {
				if (thumbnailLeft_jfieldId == IntPtr.Zero)
					thumbnailLeft_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailLeft", "I");
				JNIEnv.SetField (Handle, thumbnailLeft_jfieldId, value);
			}
		}

		static IntPtr thumbnailTop_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='thumbnailTop']"
		[Register ("thumbnailTop")]
		public int ThumbnailTop {
			get {
				if (thumbnailTop_jfieldId == IntPtr.Zero)
					thumbnailTop_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailTop", "I");
				return JNIEnv.GetIntField (Handle, thumbnailTop_jfieldId);
			} 
			set {
				if (thumbnailTop_jfieldId == IntPtr.Zero)
					thumbnailTop_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailTop", "I");
				JNIEnv.SetField (Handle, thumbnailTop_jfieldId, value);
			}
		}

		static IntPtr thumbnailWidth_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/field[@name='thumbnailWidth']"
		[Register ("thumbnailWidth")]
		public int ThumbnailWidth {
			get {
				if (thumbnailWidth_jfieldId == IntPtr.Zero)
					thumbnailWidth_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailWidth", "I");
				return JNIEnv.GetIntField (Handle, thumbnailWidth_jfieldId);
			} 
			set {
				if (thumbnailWidth_jfieldId == IntPtr.Zero)
					thumbnailWidth_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbnailWidth", "I");
				JNIEnv.SetField (Handle, thumbnailWidth_jfieldId, value);
			}
		}

		/// <summary>
		/// Filled by FindClass on the first class_ref access and reused afterwards, so the Java
		/// class is resolved once for all field, method and constructor lookups.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/core/TransitionData", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Bundle getter compares GetType() against ThresholdType to choose between a virtual
		/// and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TransitionData); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base whether this wrapper takes over
		/// the reference or only borrows it.
		/// </summary>
		protected TransitionData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static IntPtr id_ctor_Landroid_content_Context_IIIILjava_lang_String_;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_os_Bundle_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/constructor[@name='TransitionData' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;IIIILjava/lang/String;)V", "")]
		public unsafe TransitionData (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, string p5)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Converted before the argument array is built, and released in the finally whichever
			// creation path returns.
			IntPtr native_p5 = JNIEnv.NewString (p5);
			try {
				JValue[] __args = new JValue [6];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				__args [4] = new JValue (p4);
				__args [5] = new JValue (native_p5);
				// For a managed subclass, creation goes by the .NET type so that the Java object
				// made is the subclass's own Java class, which lets Java dispatch overrides back
				// to managed code. StartCreateInstance returns a local reference that SetHandle
				// takes over, and FinishCreateInstance then runs the constructor with the same six
				// arguments.
				if (GetType () != typeof (TransitionData)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;IIIILjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;IIIILjava/lang/String;)V", __args);
					return;
				}

				// Exact-type path: the constructor ID is cached after the first construction.
				if (id_ctor_Landroid_content_Context_IIIILjava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_IIIILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;IIIILjava/lang/String;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_IIIILjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_IIIILjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/constructor[@name='TransitionData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.os.Bundle']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/os/Bundle;)V", "")]
		public unsafe TransitionData (global::Android.Content.Context p0, global::Android.OS.Bundle p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The finally is empty because both arguments are existing Java objects passed by
			// handle, with no temporary string to delete.
			try {
				JValue[] __args = new JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Same subclass handling as the six-argument constructor, using the Context/Bundle
				// signature.
				if (GetType () != typeof (TransitionData)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/os/Bundle;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/os/Bundle;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_os_Bundle_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/os/Bundle;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_os_Bundle_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_os_Bundle_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Created once by GetGetBundleHandler and kept so that the same delegate is returned on
		/// every call.
		/// </summary>
		static Delegate cb_getBundle;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute of the Bundle getter; it supplies the
		/// delegate Java uses to reach n_GetBundle.
		/// </summary>
		static Delegate GetGetBundleHandler ()
		{
			if (cb_getBundle == null)
				cb_getBundle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBundle);
			return cb_getBundle;
		}

		/// <summary>
		/// Called from Java: it finds the managed wrapper for native__this without taking ownership
		/// of that reference, then reads the virtual Bundle property so that a subclass override
		/// runs. The result goes back as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetBundle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltarel.Transitions.Core.TransitionData __this = global::Java.Lang.Object.GetObject<global::Com.Eltarel.Transitions.Core.TransitionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Bundle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Used only on the exact-type path of the getter; the subclass path looks up the ID on
		/// each call.
		/// </summary>
		static IntPtr id_getBundle;
		public virtual unsafe global::Android.OS.Bundle Bundle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='TransitionData']/method[@name='getBundle' and count(parameter)=0]"
			[Register ("getBundle", "()Landroid/os/Bundle;", "GetGetBundleHandler")]
			get {
				if (id_getBundle == IntPtr.Zero)
					id_getBundle = JNIEnv.GetMethodID (class_ref, "getBundle", "()Landroid/os/Bundle;");
				try {
					// On the exact type, a normal virtual call is made. For a subclass, the call
					// is non-virtual on the TransitionData Java class, so that a managed override
					// calling base.Bundle reaches the Java implementation instead of looping back
					// through n_GetBundle into itself. In both cases GetObject takes over the
					// returned local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod  (Handle, id_getBundle), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBundle", "()Landroid/os/Bundle;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
