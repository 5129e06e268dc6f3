using Atalasoft.Imaging;

namespace DotImageActivationWizard
{
    /// <summary>
    /// One product of the evaluation list. Equality is by reference: items of several groups share one
    /// instance, so that a product is requested once.
    /// </summary>
    public class NameValueObject
    {
        public NameValueObject(string name, string id, string flag, DotImageEdition licenseEdition)
        {
            Name = name;
            ID = id;
            Flag = flag;
            LicenseEdition = licenseEdition;
        }

        public string Name { get; private set; }

        /// <summary>The product code the activation service knows, such as DID2.</summary>
        public string ID { get; private set; }

        /// <summary>Flags sent with the request, such as "TextExtract,on".</summary>
        public string Flag { get; private set; }

        /// <summary>The DotImage edition an add-on needs; None for a base product.</summary>
        public DotImageEdition LicenseEdition { get; private set; }
    }
}
