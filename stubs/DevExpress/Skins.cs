// Replaces, for this program only, the DevExpress skin registration, the user skin assembly
// marker and the LookAndFeel settings. Skins are not drawn: the settings are only held.
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();

        private readonly List<Assembly> assemblies = new List<Assembly>();

        /// <summary>Remembers the assembly; no skin is loaded from it.</summary>
        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly != null && !assemblies.Contains(assembly)) assemblies.Add(assembly);
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>Marks the assembly that would hold the "SpliterSkin_Blue" skin.</summary>
    public class SpliterSkin
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings of one control; held, not drawn.</summary>
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; }
    }
}
