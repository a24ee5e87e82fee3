/*
 * Lets C# write the public fields of a Java MoveData object through JNI. Each property has only a
 * setter. The setter resolves the Java field ID once against class_ref, caches it in a static, and
 * sets the value on this instance's Handle. The public constructor creates the Java object through
 * its no-argument constructor, or through a managed subclass's own type.
 */
using System;
using Android.Runtime;

namespace Com.Eltarel.Transitions.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']"
	[global::Android.Runtime.Register ("com/eltarel/transitions/core/MoveData", DoNotGenerateAcw=true)]
	public partial class MoveData : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for duration. It is IntPtr.Zero until the first set, and every
		/// instance reuses it after that.
		/// </summary>
		static IntPtr duration_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/field[@name='duration']"
		[Register ("duration")]
		public int Duration {
			set {
				// "I" is the JNI descriptor for a Java int, so the Java field must be declared int
				// for the lookup to succeed.
				if (duration_jfieldId == IntPtr.Zero)
					duration_jfieldId = JNIEnv.GetFieldID (class_ref, "duration", "I");
				JNIEnv.SetField (Handle, duration_jfieldId, value);
			}
		}

		static IntPtr height_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/field[@name='height']"
		[Register ("height")]
		public int Height {
			set {
				if (height_jfieldId == IntPtr.Zero)
					height_jfieldId = JNIEnv.GetFieldID (class_ref, "height", "I");
				JNIEnv.SetField (Handle, height_jfieldId, value);
			}
		}

		static IntPtr left_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/field[@name='left']"
		[Register ("left")]
		public int Left {
			set {
				if (left_jfieldId == IntPtr.Zero)
					left_jfieldId = JNIEnv.GetFieldID (class_ref, "left", "I");
				JNIEnv.SetField (Handle, left_jfieldId, value);
			}
		}

		static IntPtr toView_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/field[@name='toView']"
		[Register ("toView")]
		public unsafe global::Android.Views.View ToView {
			set {
				if (toView_jfieldId == IntPtr.Zero)
					toView_jfieldId = JNIEnv.GetFieldID (class_ref, "toView", "Landroid/view/View;");
				// The managed View becomes a local JNI reference only for the duration of the
				// SetField call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, toView_jfieldId, native_value);
				} finally {
					// The local reference is released in finally even if SetField throws. The Java
					// field holds its own reference, so the assigned view stays reachable on the
					// Java side.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr top_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/field[@name='top']"
		[Register ("top")]
		public int Top {
			set {
				if (top_jfieldId == IntPtr.Zero)
					top_jfieldId = JNIEnv.GetFieldID (class_ref, "top", "I");
				JNIEnv.SetField (Handle, top_jfieldId, value);
			}
		}

		static IntPtr width_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/field[@name='width']"
		[Register ("width")]
		public int Width {
			set {
				if (width_jfieldId == IntPtr.Zero)
					width_jfieldId = JNIEnv.GetFieldID (class_ref, "width", "I");
				JNIEnv.SetField (Handle, width_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/eltarel/transitions/core/MoveData", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MoveData); }
		}

		/// <summary>
		/// Used when wrapping an existing Java instance; transfer says whether this wrapper takes
		/// over the given reference.
		/// </summary>
		protected MoveData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltarel.transitions.core']/class[@name='MoveData']/constructor[@name='MoveData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MoveData ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own type, so its Java peer class is
				// instantiated rather than plain MoveData.
				if (GetType () != typeof (MoveData)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
