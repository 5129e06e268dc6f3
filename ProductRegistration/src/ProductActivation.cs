/*
 * Calls the activation web service over SOAP 1.1. Each method passes its arguments, in order, to
 * Invoke under the operation's name and reads the return value from index 0 of the result array.
 * The one namespace constant forms every SOAPAction and every request and response namespace. It
 * is also the XML namespace of the two data types serialised into requests, so changing it changes
 * all of them together.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using ProductActivationWizard.Properties;

namespace ProductActivationWizard.com.atalasoft
{
    /// <summary>SOAP 1.1 client of the activation web service, at the address the settings give.</summary>
    [WebServiceBinding(Name = "ProductActivationSoap", Namespace = ProductActivation.Namespace)]
    public class ProductActivation : SoapHttpClientProtocol
    {
        internal const string Namespace = "http://www.atalasoft.com/ProductActivation/";

        public ProductActivation()
        {
            // Each instance reads the address from the settings when it is constructed. The
            // inherited Url property can still be changed afterwards for that instance alone.
            Url = Settings.Default.ProductActivationWizard_com_atalasoft_ProductActivation;
        }

        [SoapDocumentMethod(Namespace + "ProductNameFromSerial", RequestNamespace = Namespace, ResponseNamespace = Namespace)]
        public string ProductNameFromSerial(string serial)
        {
            // The cast assumes a string answer. A SOAP fault from the service comes back as a
            // SoapException thrown by Invoke, so no value is returned in that case.
            return (string)Invoke("ProductNameFromSerial", new object[] { serial })[0];
        }

        /// <returns>The licence XML.</returns>
        [SoapDocumentMethod(Namespace + "ActivateProductKeyFile_v2", RequestNamespace = Namespace, ResponseNamespace = Namespace)]
        public string ActivateProductKeyFile_v2(string email, string password, string key)
        {
            return (string)Invoke("ActivateProductKeyFile_v2", new object[] { email, password, key })[0];
        }

        /// <returns>The licence XML.</returns>
        [SoapDocumentMethod(Namespace + "GetEvaluationLicense_v5", RequestNamespace = Namespace, ResponseNamespace = Namespace)]
        public string GetEvaluationLicense_v5(string email, string password, string name, string flags, AssemblyVersion version, string pid)
        {
            // The version goes as an element holding Major and Minor in the service namespace, as
            // the XmlType attribute on AssemblyVersion sets.
            return (string)Invoke("GetEvaluationLicense_v5", new object[] { email, password, name, flags, version, pid })[0];
        }

        /// <returns>The licence XML.</returns>
        [SoapDocumentMethod(Namespace + "ActivateProduct_Photo", RequestNamespace = Namespace, ResponseNamespace = Namespace)]
        public string ActivateProduct_Photo(ProductRegistrationInfo info, string email, string password)
        {
            return (string)Invoke("ActivateProduct_Photo", new object[] { info, email, password })[0];
        }

        /// <returns>The licence XML.</returns>
        [SoapDocumentMethod(Namespace + "ActivateProduct_v2", RequestNamespace = Namespace, ResponseNamespace = Namespace)]
        public string ActivateProduct_v2(ProductRegistrationInfo info, string email, string password)
        {
            return (string)Invoke("ActivateProduct_v2", new object[] { info, email, password })[0];
        }

        [SoapDocumentMethod(Namespace + "CreateNewUser", RequestNamespace = Namespace, ResponseNamespace = Namespace)]
        public void CreateNewUser(string ip, string email, string password, string firstName, string lastName, string company, string phone, bool subscribe)
        {
            // No result is read, so a failure shows only as an exception from Invoke.
            Invoke("CreateNewUser", new object[] { ip, email, password, firstName, lastName, company, phone, subscribe });
        }
    }

    /// <summary>
    /// Only the major and minor numbers travel. ProductActivateClient.GetVersionNumber leaves both
    /// at 0 when the product isn't installed.
    /// </summary>
    [XmlType(Namespace = ProductActivation.Namespace)]
    public class AssemblyVersion
    {
        public int Major { get; set; }

        public int Minor { get; set; }
    }

    /// <summary>What a serial number is activated for: the machine, its user and the licence version.</summary>
    [XmlType(Namespace = ProductActivation.Namespace)]
    public class ProductRegistrationInfo
    {
        public string SerialNumber { get; set; }

        /// <summary>
        /// Stays null unless the caller sets it. GetRegInfo always fills it.
        /// </summary>
        public AssemblyVersion Version { get; set; }

        public string MachineID { get; set; }

        public string MachineName { get; set; }

        public string UserName { get; set; }
    }
}
