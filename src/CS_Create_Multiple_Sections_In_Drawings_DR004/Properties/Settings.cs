using global::System;
using global::System.CodeDom.Compiler;
using global::System.Configuration;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;
using global::System.Windows.Forms;

namespace CS_Create_Multiple_Sections_In_Drawings_DR004.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}
	}
}
