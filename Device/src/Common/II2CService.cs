using System;
using Android.Runtime;

namespace Device.Common {

	// Metadata.xml XPath interface reference: path="/api/package[@name='device.common']/interface[@name='II2CService']"
	[Register ("device/common/II2CService", "", "Device.Common.II2CServiceInvoker")]
	public partial interface II2CService : global::Android.OS.IInterface {

		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='II2CService']/method[@name='open' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("open", "(Ljava/lang/String;I)Z", "GetOpen_Ljava_lang_String_IHandler:Device.Common.II2CServiceInvoker, PelbeNia")] bool Open (string? p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='II2CService']/method[@name='close' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("close", "(Ljava/lang/String;)V", "GetClose_Ljava_lang_String_Handler:Device.Common.II2CServiceInvoker, PelbeNia")] void Close (string? p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='II2CService']/method[@name='setSlaveAddress' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setSlaveAddress", "(Ljava/lang/String;I)V", "GetSetSlaveAddress_Ljava_lang_String_IHandler:Device.Common.II2CServiceInvoker, PelbeNia")] void SetSlaveAddress (string? p0, int p1);
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='II2CService']/method[@name='read' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("read", "(Ljava/lang/String;[BI)I", "GetRead_Ljava_lang_String_arrayBIHandler:Device.Common.II2CServiceInvoker, PelbeNia")] int Read (string? p0, byte[]? p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='II2CService']/method[@name='write' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("write", "(Ljava/lang/String;[BII)Z", "GetWrite_Ljava_lang_String_arrayBIIHandler:Device.Common.II2CServiceInvoker, PelbeNia")] bool Write (string? p0, byte[]? p1, int p2, int p3);
		// Metadata.xml XPath method reference: path="/api/package[@name='device.common']/interface[@name='II2CService']/method[@name='getParcelFileDescriptor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getParcelFileDescriptor", "(Ljava/lang/String;)Landroid/os/ParcelFileDescriptor;", "GetGetParcelFileDescriptor_Ljava_lang_String_Handler:Device.Common.II2CServiceInvoker, PelbeNia")] global::Android.OS.ParcelFileDescriptor? GetParcelFileDescriptor (string? p0);
	}
}
