using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ZENROVIA.Audit.DataCompare.WizardControl
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
	[CompilerGenerated]
	internal class ResWizard
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal ResWizard()
		{
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="System.Resources.ResourceManager.#ctor(System.String,System.Reflection.Assembly)"), EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new ResourceManager("ZENROVIA.Audit.DataCompare.WizardControl.ResWizard", typeof(ResWizard).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap ImportExportWizardFinalPage
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("ImportExportWizardFinalPage", resourceCulture);
			}
		}

		internal static Bitmap ImportExportWizardPage
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("ImportExportWizardPage", resourceCulture);
			}
		}
	}
}
