namespace Com.Dorvivex.Deviceapi.Interfaces {


	/// <summary>
	///   <para>蓝牙设备接口</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/dorvivex/deviceapi/interfaces/IBleDevice", "", "Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker")]
	public interface IBleDevice : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Each property here maps to a Java getter through its Register attribute: the Java method
		/// name, its JNI signature, and a connector naming the handler on IBleDeviceInvoker in the
		/// DeviceAPI_Android assembly. All three strings must match the Java side exactly. Renaming
		/// the C# property is harmless, but editing these strings breaks the lookup at run time,
		/// not at compile time. This count is an int from the "()I" signature.
		/// </summary>
		int AllTagTotalFromFlash {
			[global::Android.Runtime.Register ("getAllTagTotalFromFlash", "()I", "GetGetAllTagTotalFromFlashHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// The "()I" signature means the Java getter returns a primitive int, so this value can
		/// never be null. The interface itself sets no range or unit on it. Any bounds check
		/// belongs in the caller. Do not assume a percentage or any other scale here.
		/// </summary>
		int Battery {
			[global::Android.Runtime.Register ("getBattery", "()I", "GetGetBatteryHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// "()Ljava/lang/String;" returns a Java reference, and a Java reference can be null.
		/// Callers should handle a null string as well as an empty one before parsing or displaying
		/// it. The same applies to every string-typed property and method in this interface.
		/// </summary>
		string BleHardwareVersion {
			[global::Android.Runtime.Register ("getBleHardwareVersion", "()Ljava/lang/String;", "GetGetBleHardwareVersionHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// The Java signature declares a concrete java.util.HashMap, but C# exposes it as
		/// IDictionary&lt;string, string&gt;. If this getter is re-bound, the JNI signature must
		/// keep saying HashMap even though the C# type is an interface. Otherwise the method lookup
		/// fails. Java HashMap gives no iteration order, so callers should not rely on the order of
		/// keys.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, string> BluetoothVersion {
			[global::Android.Runtime.Register ("getBluetoothVersion", "()Ljava/util/HashMap;", "GetGetBluetoothVersionHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is read as a plain int via "()I". The matching setter, SetCW, takes an int and
		/// returns a bool. A false result from SetCW therefore means the value was not applied, and
		/// reading CW afterwards is the way to confirm the device state.
		/// </summary>
		int CW {
			[global::Android.Runtime.Register ("getCW", "()I", "GetGetCWHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// The return type is the Java class com/dorvivex/deviceapi/interfaces/ConnectionStatus,
		/// bound as a managed type of the same name. The same type is the first argument of
		/// IConnectionStatusCallback.GetStatus. So the polled value and the pushed value share one
		/// type and can be compared directly. As a Java reference, it may be null.
		/// </summary>
		global::Com.Dorvivex.Deviceapi.Interfaces.ConnectionStatus ConnectStatus {
			[global::Android.Runtime.Register ("getConnectStatus", "()Lcom/dorvivex/deviceapi/interfaces/ConnectionStatus;", "GetGetConnectStatusHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// The getter returns an InventoryModeEntity object, but the setter SetEPCAndTIDUserMode
		/// takes two ints. Reading and writing the inventory mode therefore use different shapes.
		/// Round-tripping a value means unpacking the entity into the two int arguments.
		/// </summary>
		global::Com.Dorvivex.Deviceapi.Entity.InventoryModeEntity EPCAndTIDUserMode {
			[global::Android.Runtime.Register ("getEPCAndTIDUserMode", "()Lcom/dorvivex/deviceapi/entity/InventoryModeEntity;", "GetGetEPCAndTIDUserModeHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is an int read via "()I". SetFrequencyMode takes the same int form, so a value read
		/// here can be passed straight back. The interface does not define which ints are valid
		/// modes.
		/// </summary>
		int FrequencyMode {
			[global::Android.Runtime.Register ("getFrequencyMode", "()I", "GetGetFrequencyModeHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This returns a Gen2Entity reference, and SetGen2 takes the same type. The usual pattern
		/// is read, modify, write back. As a Java reference, the result may be null, and it should
		/// be checked before modifying.
		/// </summary>
		global::Com.Dorvivex.Deviceapi.Entity.Gen2Entity Gen2 {
			[global::Android.Runtime.Register ("getGen2", "()Lcom/dorvivex/deviceapi/entity/Gen2Entity;", "GetGetGen2Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// The Java getter is "isWorking", not "getWorking", so the Register name must stay
		/// "isWorking". Changing it to match the C# property name would break the binding. The
		/// value is a primitive boolean ("()Z"), never null.
		/// </summary>
		bool IsWorking {
			[global::Android.Runtime.Register ("isWorking", "()Z", "GetIsWorkingHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is a Java String reference and may be null. It is one of several separate version
		/// readings on this interface, alongside BleHardwareVersion, UhfSoftwareVersion and the
		/// BluetoothVersion map. Each comes from its own JNI call.
		/// </summary>
		string MainboardVersion {
			[global::Android.Runtime.Register ("getMainboardVersion", "()Ljava/lang/String;", "GetGetMainboardVersionHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is an int count via "()I". It is distinct from AllTagTotalFromFlash, which has its
		/// own Java getter. Each read is a separate call across JNI, so the two values are not read
		/// atomically together.
		/// </summary>
		int NewTagTotalFromFlash {
			[global::Android.Runtime.Register ("getNewTagTotalFromFlash", "()I", "GetGetNewTagTotalFromFlashHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is a primitive int, paired with SetPower(int), which returns a bool. No range is
		/// enforced in this binding. Out-of-range values are passed through to Java unchanged.
		/// </summary>
		int Power {
			[global::Android.Runtime.Register ("getPower", "()I", "GetGetPowerHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is a primitive int, paired with SetProtocol(int). The binding does not check or
		/// convert the value. Whatever int is stored is passed across as-is in both directions.
		/// </summary>
		int Protocol {
			[global::Android.Runtime.Register ("getProtocol", "()I", "GetGetProtocolHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is a primitive int, paired with SetRFLink(int). The same value form is used for
		/// reading and writing, so no conversion is needed between them.
		/// </summary>
		int RFLink {
			[global::Android.Runtime.Register ("getRFLink", "()I", "GetGetRFLinkHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// Java declares "()Ljava/util/List;", and C# exposes it as IList&lt;UHFTAGInfo&gt;. The
		/// element type comes from the binding, not from the raw JNI signature, which is erased to
		/// List. The list reference itself can be null, so check it before iterating.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo> TagDataFromFlash {
			[global::Android.Runtime.Register ("getTagDataFromFlash", "()Ljava/util/List;", "GetGetTagDataFromFlashHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is a primitive int via "()I", so it is never null. The interface states no unit or
		/// scale.
		/// </summary>
		int Temperature {
			[global::Android.Runtime.Register ("getTemperature", "()I", "GetGetTemperatureHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		/// <summary>
		/// This is a Java String and may be null. It is read through its own getter, separate from
		/// MainboardVersion and BleHardwareVersion.
		/// </summary>
		string UhfSoftwareVersion {
			[global::Android.Runtime.Register ("getUhfSoftwareVersion", "()Ljava/lang/String;", "GetGetUhfSoftwareVersionHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='blockWriteData' and count(parameter)=9 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("blockWriteData", "(Ljava/lang/String;IIILjava/lang/String;IIILjava/lang/String;)Z", "GetBlockWriteData_Ljava_lang_String_IIILjava_lang_String_IIILjava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool BlockWriteData (string p0, int p1, int p2, int p3, string p4, int p5, int p6, int p7, string p8);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='connect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("connect", "()V", "GetConnectHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void Connect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='connect' and count(parameter)=1 and parameter[1][@type='com.dorvivex.deviceapi.interfaces.ConnectionStatusCallback']]"
		[global::Android.Runtime.Register ("connect", "(Lcom/dorvivex/deviceapi/interfaces/ConnectionStatusCallback;)V", "GetConnect_Lcom_dorvivex_deviceapi_interfaces_ConnectionStatusCallback_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void Connect (global::Com.Dorvivex.Deviceapi.Interfaces.IConnectionStatusCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='deleteAllTagToFlash' and count(parameter)=0]"
		[global::Android.Runtime.Register ("deleteAllTagToFlash", "()Z", "GetDeleteAllTagToFlashHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool DeleteAllTagToFlash ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='disconnect' and count(parameter)=0]"
		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='eraseData' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("eraseData", "(Ljava/lang/String;III)Z", "GetEraseData_Ljava_lang_String_IIIHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool EraseData (string p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='eraseData' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
		[global::Android.Runtime.Register ("eraseData", "(Ljava/lang/String;IIILjava/lang/String;III)Z", "GetEraseData_Ljava_lang_String_IIILjava_lang_String_IIIHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool EraseData (string p0, int p1, int p2, int p3, string p4, int p5, int p6, int p7);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='generateLockCode' and count(parameter)=2 and parameter[1][@type='java.util.ArrayList'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("generateLockCode", "(Ljava/util/ArrayList;I)Ljava/lang/String;", "GetGenerateLockCode_Ljava_util_ArrayList_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		string GenerateLockCode (global::System.Collections.Generic.IList<global::Java.Lang.Integer> p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='inventorySingleTag' and count(parameter)=0]"
		[global::Android.Runtime.Register ("inventorySingleTag", "()Lcom/dorvivex/deviceapi/entity/UHFTAGInfo;", "GetInventorySingleTagHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		global::Com.Dorvivex.Deviceapi.Entity.UHFTAGInfo InventorySingleTag ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='killTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("killTag", "(Ljava/lang/String;)Z", "GetKillTag_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool KillTag (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='killTag' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("killTag", "(Ljava/lang/String;IIILjava/lang/String;)Z", "GetKillTag_Ljava_lang_String_IIILjava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool KillTag (string p0, int p1, int p2, int p3, string p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='lockMem' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("lockMem", "(Ljava/lang/String;IIILjava/lang/String;Ljava/lang/String;)Z", "GetLockMem_Ljava_lang_String_IIILjava_lang_String_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool LockMem (string p0, int p1, int p2, int p3, string p4, string p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='lockMem' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("lockMem", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetLockMem_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool LockMem (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='readData' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("readData", "(Ljava/lang/String;III)Ljava/lang/String;", "GetReadData_Ljava_lang_String_IIIHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		string ReadData (string p0, int p1, int p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='readData' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
		[global::Android.Runtime.Register ("readData", "(Ljava/lang/String;IIILjava/lang/String;III)Ljava/lang/String;", "GetReadData_Ljava_lang_String_IIILjava_lang_String_IIIHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		string ReadData (string p0, int p1, int p2, int p3, string p4, int p5, int p6, int p7);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='scanBarcode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("scanBarcode", "()Ljava/lang/String;", "GetScanBarcodeHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		string ScanBarcode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='scanBarcodeToBytes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("scanBarcodeToBytes", "()[B", "GetScanBarcodeToBytesHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		byte[] ScanBarcodeToBytes ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setBeep' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setBeep", "(Z)Z", "GetSetBeep_ZHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetBeep (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setCW' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setCW", "(I)Z", "GetSetCW_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetCW (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setConnectionStatusCallback' and count(parameter)=1 and parameter[1][@type='com.dorvivex.deviceapi.interfaces.ConnectionStatusCallback']]"
		[global::Android.Runtime.Register ("setConnectionStatusCallback", "(Lcom/dorvivex/deviceapi/interfaces/ConnectionStatusCallback;)V", "GetSetConnectionStatusCallback_Lcom_dorvivex_deviceapi_interfaces_ConnectionStatusCallback_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void SetConnectionStatusCallback (global::Com.Dorvivex.Deviceapi.Interfaces.IConnectionStatusCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setEPCAndTIDMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setEPCAndTIDMode", "()Z", "GetSetEPCAndTIDModeHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetEPCAndTIDMode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setEPCAndTIDUserMode' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setEPCAndTIDUserMode", "(II)Z", "GetSetEPCAndTIDUserMode_IIHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetEPCAndTIDUserMode (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setEPCMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setEPCMode", "()Z", "GetSetEPCModeHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetEPCMode ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setFastID' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setFastID", "(Z)Z", "GetSetFastID_ZHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetFastID (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setFilter' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setFilter", "(IIILjava/lang/String;)Z", "GetSetFilter_IIILjava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetFilter (int p0, int p1, int p2, string p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setFreHop' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setFreHop", "(F)Z", "GetSetFreHop_FHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetFreHop (float p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setFrequencyMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setFrequencyMode", "(I)Z", "GetSetFrequencyMode_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetFrequencyMode (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setGen2' and count(parameter)=1 and parameter[1][@type='com.dorvivex.deviceapi.entity.Gen2Entity']]"
		[global::Android.Runtime.Register ("setGen2", "(Lcom/dorvivex/deviceapi/entity/Gen2Entity;)Z", "GetSetGen2_Lcom_dorvivex_deviceapi_entity_Gen2Entity_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetGen2 (global::Com.Dorvivex.Deviceapi.Entity.Gen2Entity p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setInventoryCallback' and count(parameter)=1 and parameter[1][@type='com.dorvivex.deviceapi.interfaces.IUHFInventoryCallback']]"
		[global::Android.Runtime.Register ("setInventoryCallback", "(Lcom/dorvivex/deviceapi/interfaces/IUHFInventoryCallback;)V", "GetSetInventoryCallback_Lcom_dorvivex_deviceapi_interfaces_IUHFInventoryCallback_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void SetInventoryCallback (global::Com.Dorvivex.Deviceapi.Interfaces.IUHFInventoryCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setKeyEventCallback' and count(parameter)=1 and parameter[1][@type='com.dorvivex.deviceapi.interfaces.KeyEventCallback']]"
		[global::Android.Runtime.Register ("setKeyEventCallback", "(Lcom/dorvivex/deviceapi/interfaces/KeyEventCallback;)V", "GetSetKeyEventCallback_Lcom_dorvivex_deviceapi_interfaces_KeyEventCallback_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void SetKeyEventCallback (global::Com.Dorvivex.Deviceapi.Interfaces.IKeyEventCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setPower' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setPower", "(I)Z", "GetSetPower_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetPower (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setProtocol' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setProtocol", "(I)Z", "GetSetProtocol_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetProtocol (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setRFLink' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setRFLink", "(I)Z", "GetSetRFLink_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetRFLink (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setRemoteBluetoothName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setRemoteBluetoothName", "(Ljava/lang/String;)Z", "GetSetRemoteBluetoothName_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetRemoteBluetoothName (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setSupportRssi' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setSupportRssi", "(Z)V", "GetSetSupportRssi_ZHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		void SetSupportRssi (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='setTagFocus' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setTagFocus", "(Z)Z", "GetSetTagFocus_ZHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool SetTagFocus (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='startInventoryTag' and count(parameter)=0]"
		[global::Android.Runtime.Register ("startInventoryTag", "()Z", "GetStartInventoryTagHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool StartInventoryTag ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='startLocation' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='com.dorvivex.deviceapi.interfaces.IUHFLocationCallback']]"
		[global::Android.Runtime.Register ("startLocation", "(Ljava/lang/String;IILcom/dorvivex/deviceapi/interfaces/IUHFLocationCallback;)Z", "GetStartLocation_Ljava_lang_String_IILcom_dorvivex_deviceapi_interfaces_IUHFLocationCallback_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool StartLocation (string p0, int p1, int p2, global::Com.Dorvivex.Deviceapi.Interfaces.IUHFLocationCallback p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='stopInventory' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopInventory", "()Z", "GetStopInventoryHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool StopInventory ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='stopLocation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopLocation", "()Z", "GetStopLocationHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool StopLocation ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfBlockPermalock' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='byte[]']]"
		[global::Android.Runtime.Register ("uhfBlockPermalock", "(Ljava/lang/String;IIILjava/lang/String;IIII[B)Z", "GetUhfBlockPermalock_Ljava_lang_String_IIILjava_lang_String_IIIIarrayBHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfBlockPermalock (string p0, int p1, int p2, int p3, string p4, int p5, int p6, int p7, int p8, byte[] p9);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfJump2Boot' and count(parameter)=0]"
		[global::Android.Runtime.Register ("uhfJump2Boot", "()Z", "GetUhfJump2BootHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfJump2Boot ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfJump2Boot' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("uhfJump2Boot", "(I)Z", "GetUhfJump2Boot_IHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfJump2Boot (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfJumpToMainboardBoot' and count(parameter)=0]"
		[global::Android.Runtime.Register ("uhfJumpToMainboardBoot", "()Z", "GetUhfJumpToMainboardBootHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfJumpToMainboardBoot ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfStartUpdate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("uhfStartUpdate", "()Z", "GetUhfStartUpdateHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfStartUpdate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfStopUpdate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("uhfStopUpdate", "()Z", "GetUhfStopUpdateHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfStopUpdate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='uhfUpdating' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("uhfUpdating", "([B)Z", "GetUhfUpdating_arrayBHandler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool UhfUpdating (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='writeData' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("writeData", "(Ljava/lang/String;IIILjava/lang/String;)Z", "GetWriteData_Ljava_lang_String_IIILjava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool WriteData (string p0, int p1, int p2, int p3, string p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='writeData' and count(parameter)=9 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("writeData", "(Ljava/lang/String;IIILjava/lang/String;IIILjava/lang/String;)Z", "GetWriteData_Ljava_lang_String_IIILjava_lang_String_IIILjava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool WriteData (string p0, int p1, int p2, int p3, string p4, int p5, int p6, int p7, string p8);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='writeDataToEpc' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("writeDataToEpc", "(Ljava/lang/String;IIILjava/lang/String;Ljava/lang/String;)Z", "GetWriteDataToEpc_Ljava_lang_String_IIILjava_lang_String_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool WriteDataToEpc (string p0, int p1, int p2, int p3, string p4, string p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorvivex.deviceapi.interfaces']/interface[@name='IBleDevice']/method[@name='writeDataToEpc' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("writeDataToEpc", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetWriteDataToEpc_Ljava_lang_String_Ljava_lang_String_Handler:Com.Dorvivex.Deviceapi.Interfaces.IBleDeviceInvoker, DeviceAPI_Android")]
		bool WriteDataToEpc (string p0, string p1);
	}
}
