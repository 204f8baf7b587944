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
		// Fields
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		// Methods
		internal ResWizard()
		{
		}

		// Properties
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="System.Resources.ResourceManager.#ctor(System.String,System.Reflection.Assembly)"), EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager manager = new ResourceManager("ZENROVIA.Audit.DataCompare.WizardControl.ResWizard", typeof(ResWizard).Assembly);
					resourceMan = manager;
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
				object obj2 = ResourceManager.GetObject("ImportExportWizardFinalPage", resourceCulture);
				return (Bitmap) obj2;
			}
		}

		internal static Bitmap ImportExportWizardPage
		{
			get
			{
				object obj2 = ResourceManager.GetObject("ImportExportWizardPage", resourceCulture);
				return (Bitmap) obj2;
			}
		}
	}
}
