using System;


namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
	/// <summary>
	/// Plain CheckBox subclass carrying the standard designer and COM attributes.
	/// </summary>
	[System.ComponentModel.DefaultEvent("CheckedChanged")]
	[System.ComponentModel.DefaultProperty("Checked")]
	[System.ComponentModel.ToolboxItem("System.Windows.Forms.Design.AutoSizeToolboxItem,System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.ComponentModel.DefaultBindingProperty("CheckState")]
    public class SELRIVANCheckBox: System.Windows.Forms.CheckBox
	{
		public SELRIVANCheckBox()
		{
			// Mono's Binding drops the formattingEnabled its constructor is given: a null column then throws on
			// Checked instead of leaving the box as it is
			this.DataBindings.CollectionChanged += (s, e) => { if (e.Element is System.Windows.Forms.Binding) ((System.Windows.Forms.Binding)e.Element).FormattingEnabled = true; };
		}
	}
}
