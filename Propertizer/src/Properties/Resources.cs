using System.Globalization;
using System.Resources;

namespace Propertizer.Properties
{
    /// <summary>
    /// The fillable court-form templates, one PDF per FamilyLawFormNumber member of the helpers.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created on first use; the base name must match the embedded resource name.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Propertizer.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Null makes lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A missing name gives null; a resource that is not a byte array makes the cast throw.
        /// </summary>
        private static byte[] Get(string name) => (byte[])ResourceManager.GetObject(name, Culture);

        /// <summary>
        /// nameof supplies the resource key, so renaming a property breaks its lookup.
        /// </summary>
        internal static byte[] fl142_unlocked => Get(nameof(fl142_unlocked));
        internal static byte[] fl142_continuation => Get(nameof(fl142_continuation));
        internal static byte[] fl142_with_continuation => Get(nameof(fl142_with_continuation));
        internal static byte[] fl160_unlocked => Get(nameof(fl160_unlocked));
        internal static byte[] fl161_unlocked => Get(nameof(fl161_unlocked));
        internal static byte[] fl160_fl161_unlocked => Get(nameof(fl160_fl161_unlocked));
    }
}
