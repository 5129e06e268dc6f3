using System.Resources;

namespace ProductRegistration
{
    /// <summary>The wizard's texts, from GlobalResources.resx embedded in the program.</summary>
    static class GlobalResources
    {
        private static readonly ResourceManager Resources = new ResourceManager(typeof(GlobalResources));

        public static string GetString(string name)
        {
            return Resources.GetString(name);
        }
    }
}
