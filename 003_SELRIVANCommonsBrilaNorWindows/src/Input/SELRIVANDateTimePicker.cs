/*
 * A WinForms DateTimePicker subclass that adds only designer, binding and COM attributes. Its
 * constructor is empty, so it behaves like the base picker.
 */
using System;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
	[System.ComponentModel.DefaultEvent("ValueChanged")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.ComponentModel.DefaultProperty("Value")]
	[System.ComponentModel.DefaultBindingProperty("Value")]
	[System.ComponentModel.Designer("System.Windows.Forms.Design.DateTimePickerDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class SELRIVANDateTimePicker: System.Windows.Forms.DateTimePicker
	{
		public SELRIVANDateTimePicker()
		{

		}
	}
}
