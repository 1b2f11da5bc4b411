using System;
using Android.Runtime;

namespace Com.Dorvivex.Team.Qcom.Deviceapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorvivex.team.qcom.deviceapi']/class[@name='P']"
	[global::Android.Runtime.Register ("com/dorvivex/team/qcom/deviceapi/P", DoNotGenerateAcw=true)]
	public partial class QcomDeviceApiBase : global::Java.Lang.Object {

		/// <summary>
		/// Binds this managed type to the Java class "P"; the JNI name must match exactly or member
		/// lookups fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dorvivex/team/qcom/deviceapi/P", typeof (QcomDeviceApiBase));

		protected QcomDeviceApiBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
