using System;

namespace Device.Common {

	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']"
	[Android.Runtime.Register ("device/common/ISerialService", "", "Device.Common.ISerialServiceInvoker")]
	public interface ISerialService : Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='close' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		void Close (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='getParcelFileDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='getSerialPortAllDevices' and count(parameter)=0]"
		[Android.Runtime.Register ("getSerialPortAllDevices", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		string[] GetSerialPortAllDevices ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='getSerialPortAllDevicesPath' and count(parameter)=0]"
		[Android.Runtime.Register ("getSerialPortAllDevicesPath", "()[Ljava/lang/String;", "GetGetSerialPortAllDevicesPathHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		string[] GetSerialPortAllDevicesPath ();

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='open' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Android.Runtime.Register ("open", "(Ljava/lang/String;IIZ)Z", "GetOpen_Ljava_lang_String_IIZHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		bool Open (string? p0, int p1, int p2, bool p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Android.Runtime.Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		int Read (string? p0, byte[]? p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='sendBreak' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Android.Runtime.Register ("sendBreak", "(Ljava/lang/String;)V", "GetSendBreak_Ljava_lang_String_Handler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		void SendBreak (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='ISerialService']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Android.Runtime.Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler:Device.Common.ISerialServiceInvoker, PelbeNia")]
		bool Write (string? p0, byte[]? p1, int p2, int p3);

	}
}
