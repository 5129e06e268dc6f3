/*
 * Holds two helper types nested in the main form. The first keeps the registration details the
 * user types in, along with a validity flag for each field. Each update goes through a validation
 * switch keyed by field name; only values that pass are stored, and the switch sets the matching
 * flag as it goes. ReadyToSubmit combines every flag, including PasswordsMatch, which only outside
 * code can set true. The second type is a string writer that reports a chosen text encoding.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Description;
using System.Xml.Serialization;
using System.Windows.Forms;
using ProductActivationWizard.Diagnostics;
using System.Xml.Xsl;

namespace ProductRegistration {
	public partial class Form1 : Form {

		private static readonly Logger Log = Logger.GetAssemblyLogger<Form1>();

        #region UserInfoClass 
        // This class is just used for keeping track of the information that is supplied by the user.
        // It keeps track of if the information is valid or not, and also keeps track of the actual strings
        // that the user types in.
        internal class NewUserCredentials
        {
            /// <summary>
            /// Holds accepted values under the same field names the validation switch recognizes.
            /// </summary>
            Dictionary<string, string> _dict;
            internal bool _pwValid;
            internal bool _fnValid;
            internal bool _lnValid;
            internal bool _phoneValid = true;  // phone isn't required, so initialize it to true
            internal bool _companyValid;
            internal bool _emailValid;
            /// <summary>
            /// No method here sets this true, so ReadyToSubmit stays false until outside code
            /// assigns it.
            /// </summary>
            internal bool PasswordsMatch;
            internal string ServerResponse;
            internal bool RegSuccessful;

            public NewUserCredentials()
            {
                _dict = new Dictionary<string, string>();
            }

            /// <summary>
            /// Names and company only need a recognized key, so any value passes, even an empty
            /// one. An unrecognized key such as "phone" returns false and is never stored. A
            /// failing value leaves its flag as it was.
            /// </summary>
            private bool ValidateField(string type, string value)
            {
                switch (type)
                {
                    case "email":
                        if (ValidateEmail(value))
                        {
                            _emailValid = true;
                            return true;
                        }
                        else
                            return false;
                    case "password":
                        if (ValidatePassword(value))
                        {
                            _pwValid = true;
                            return true;
                        }
                        else
                            return false;
                    case "first name":
                        _fnValid = true;
                        return true;
                    case "last name":
                        _lnValid = true;
                        return true;
                    case "company":
                        _companyValid = true;
                        return true;
                    default:
                        return false;
                }
            }

            internal bool UpdateField(string key, string value)
            {
                if (ValidateField(key, value))
                {
                    if (_dict.ContainsKey(key))
                    {
                        _dict.Remove(key);
                    }
                    _dict.Add(key, value);
                    return true;
                }
                else
                    if (key == "email")
                        _emailValid = false;
                return false;
            }

            internal bool ReadyToSubmit()   // checking for valid user information to activate
            {
                return (_pwValid && 
                        _fnValid && 
                        _lnValid &&
                        _companyValid &&
                        _emailValid &&
                        _phoneValid &&
                        PasswordsMatch);
            }

            internal string GetField(string key)
            {
                if (_dict.ContainsKey(key))
                    return _dict[key];
                else
                    return null;
            }

            internal void Invalidate()
            {
                _pwValid = false;
                _fnValid = false;
                _lnValid = false;
                _companyValid = false;
                _emailValid = false;
                _phoneValid = false;
                PasswordsMatch = false;
            }

            private bool ValidateEmail(string email)
            {
                string strRegex = @"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$";
                // A null email makes Regex.IsMatch throw ArgumentNullException instead of
                // returning false.
                return Regex.IsMatch(email, strRegex);
            }

            private bool ValidatePassword(string password)
            {
                return true;
            }


        }  // end nested class
        #endregion
        
        /// <summary>
        /// StringWriter otherwise reports UTF-16, and XmlWriter reads this property for its XML
        /// declaration. Only the reported encoding changes, since the text still builds up in a
        /// .NET string.
        /// </summary>
        internal class StringWriterWithEncoding : System.IO.StringWriter
        {
            private System.Text.Encoding encoding;

            public StringWriterWithEncoding(System.Text.StringBuilder sb, System.Text.Encoding encoding)
                : base(sb)
            {
                this.encoding = encoding;
            }

            public StringWriterWithEncoding(System.Text.Encoding encoding)
            {
                this.encoding = encoding;
            }

            public override System.Text.Encoding Encoding
            {
                get { return this.encoding; }
            }
        }
        

	}
}
