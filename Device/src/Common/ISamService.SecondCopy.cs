/*
 * Binds the Java interface device/common/ISamService, exposing port open and close, power control,
 * slot and timeout settings, and command exchange on a Java-side object. Calls map one to one onto
 * the Java methods named in each Register attribute, with Device.Common.ISamServiceInvoker as the
 * connector. Most methods return a Java int, but SamGetPowerStatus returns a boolean and
 * Set_timeout_delay returns nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Device.Common
{
	[global::Android.Runtime.Register ("device/common/ISamService", "", "Device.Common.ISamServiceInvoker")]
	public interface ISamService : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[Register ("get_sam_slot", "()I", "GetGet_sam_slotHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Get_sam_slot ();

		[Register ("get_timeout_delay", "()I", "GetGet_timeout_delayHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Get_timeout_delay ();

		[Register ("samClosePort", "()I", "GetSamClosePortHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int SamClosePort ();

		[Register ("samGetPowerStatus", "()Z", "GetSamGetPowerStatusHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		bool SamGetPowerStatus ();

		[Register ("samOpenPort", "()I", "GetSamOpenPortHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int SamOpenPort ();

		[Register ("samSetPowerOn", "(Z)I", "GetSamSetPowerOn_ZHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int SamSetPowerOn (bool p0);

		[Register ("sam_CommandApdu", "([BI[BI)I", "GetSam_CommandApdu_arrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_CommandApdu (byte[] p0, int p1, byte[] p2, int p3);

		[Register ("sam_CommandAtr", "()I", "GetSam_CommandAtrHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_CommandAtr ();

		[Register ("sam_CommandPowerdown", "()I", "GetSam_CommandPowerdownHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_CommandPowerdown ();

		[Register ("sam_direct_command", "(B[BI[BI)I", "GetSam_direct_command_BarrayBIarrayBIHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_direct_command (sbyte p0, byte[] p1, int p2, byte[] p3, int p4);

		[Register ("sam_get_atr_response", "([B)I", "GetSam_get_atr_response_arrayBHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Sam_get_atr_response (byte[] p0);

		[Register ("set_sam_slot", "(I)I", "GetSet_sam_slot_IHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		int Set_sam_slot (int p0);

		/// <summary>
		/// Signature (I)V means this returns no status, unlike Set_sam_slot, which returns an int.
		/// </summary>
		[Register ("set_timeout_delay", "(I)V", "GetSet_timeout_delay_IHandler:Device.Common.ISamServiceInvoker, PelbeNia")]
		void Set_timeout_delay (int p0);
	}
}
