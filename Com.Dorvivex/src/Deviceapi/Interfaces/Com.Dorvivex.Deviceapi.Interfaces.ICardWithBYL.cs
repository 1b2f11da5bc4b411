/*
 * Gives C# code a managed view of a Java interface, so a Java card object can be called through
 * the Android binding layer. Each member has a Register attribute that names the Java method, its
 * JNI signature and a connector. The connector points to a handler on ICardWithBYLInvoker in the
 * DeviceAPI_Android assembly, and the type-level attribute names that same invoker as the wrapper
 * for Java objects of this interface. Results come back marshaled: a Java boolean becomes bool,
 * and a Java String or String[] becomes string or string[]. The interface declares no state of its
 * own.
 */
namespace Com.Dorvivex.Deviceapi.Interfaces {

	/// <summary>
	///   <para>cpu接触卡接口</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/ICardWithBYL", "", "Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker")]
	public interface ICardWithBYL : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The getter has no arguments and returns a Java boolean, which arrives as bool.
		/// </summary>
		bool IsPowerOn {
			// The connector names GetIsPowerOnHandler on ICardWithBYLInvoker in DeviceAPI_Android.
			// If the handler, the invoker type or the assembly is renamed without changing this
			// string, the binding can no longer dispatch this getter.
			[global::Android.Runtime.Register ("isPowerOn", "()Z", "GetIsPowerOnHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// The value is a Java String reference, so it may be null; check it before using it.
		/// </summary>
		string PsamCardID {
			// ()Ljava/lang/String; is the JNI form of a method with no arguments that returns
			// java.lang.String, which the binding converts to a managed string.
			[global::Android.Runtime.Register ("getPsamCardID", "()Ljava/lang/String;", "GetGetPsamCardIDHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='Consume' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("Consume", "(F)[Ljava/lang/String;", "GetConsume_FHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		string[] Consume (float p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='cardConsumeConfirm' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("cardConsumeConfirm", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetCardConsumeConfirm_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		string CardConsumeConfirm (string p0, string p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='cleanFaultCard' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cleanFaultCard", "()V", "GetCleanFaultCardHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		void CleanFaultCard ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='free' and count(parameter)=0]"
		[global::Android.Runtime.Register ("free", "()Z", "GetFreeHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		bool Free ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='getBalance' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getBalance", "()[Ljava/lang/String;", "GetGetBalanceHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		string[] GetBalance ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='getMessage' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getMessage", "(I)Ljava/lang/String;", "GetGetMessage_IHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		string GetMessage (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='ICardWithBYL']/method[@name='init' and count(parameter)=0]"
		[global::Android.Runtime.Register ("init", "()Z", "GetInitHandler:Com.Dorvivex.Deviceapi.Interfaces.ICardWithBYLInvoker, DeviceAPI_Android")]
		bool Init ();
	}
}
