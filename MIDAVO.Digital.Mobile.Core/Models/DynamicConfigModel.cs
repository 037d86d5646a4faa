/*
 * Holds the links and support contacts the app shows, giving each link a built-in default whenever
 * no value is stored for it. The five link properties each pair a private field with a getter that
 * falls back to a constant, while the two support contacts are plain properties that start at
 * their defaults. The inherited Created and Modified stamps are set once on construction.
 */
namespace MIDAVO.Digital.Mobile.Core.Models
{
    public class DynamicConfigModel : BaseModel
    {
        /// <summary>
        /// Fallback values used only by the getters and never written into the backing fields, so
        /// any non-empty stored value always wins.
        /// </summary>
        private const string DefaultUrlGeneralTermsAndConditions = @"https://www.app-vendor.example/terms";
        private const string DefaultUrlTermsAndConditions = @"https://www.app-vendor.example/files/terms-of-use.pdf";
        private const string DefaultUrlPrivacyPolicy = @"https://www.app-vendor.example/privacy";
        private const string DefaultUrlImprint = @"https://www.app-vendor.example/imprint";
        private const string DefaultUrlManual = @"https://www.app-vendor.example/files/manual.pdf";
        private const string DefaultSupportEmail = @"service@app-vendor.example";
        private const string DefaultSupportPhone = @"0080000000000";

        /// <summary>
        /// These fields hold exactly what was last assigned, including null or an empty string;
        /// defaults are applied only on read.
        /// </summary>
        private string _generalTermsAndConditionsUrl;
        private string _imprintUrl;
        private string _operationManualUrl;
        private string _privacyPolicyUrl;
        private string _termsAndConditionsUrl;

        /// <summary>
        /// Unlike the links, the support contacts have no fallback on read: assigning null here
        /// makes the getter return null.
        /// </summary>
        public string SupportEmail { get; set; } = DefaultSupportEmail;

        public string SupportPhone { get; set; } = DefaultSupportPhone;

        public DynamicConfigModel()
        {
            // One captured value goes into both stamps, so a new instance starts with Created
            // equal to Modified.
            var now = System.DateTime.Now;
            Created = now;
            Modified = now;
        }

        public string GeneralTerms
        {
            get
            {
                var value = _generalTermsAndConditionsUrl;
                // Null and empty are treated alike, so assigning an empty string reads back as the
                // default address rather than as empty.
                if (string.IsNullOrEmpty(value))
                {
                    value = DefaultUrlGeneralTermsAndConditions;
                }

                return value;
            }
            set
            {
                _generalTermsAndConditionsUrl = value;
            }
        }

        public string Terms
        {
            get
            {
                var value = _termsAndConditionsUrl;
                if (string.IsNullOrEmpty(value))
                {
                    value = DefaultUrlTermsAndConditions;
                }

                return value;
            }
            set
            {
                _termsAndConditionsUrl = value;
            }
        }

        public string Privacy
        {
            get
            {
                var value = _privacyPolicyUrl;
                if (string.IsNullOrEmpty(value))
                {
                    value = DefaultUrlPrivacyPolicy;
                }

                return value;
            }
            set
            {
                _privacyPolicyUrl = value;
            }
        }

        public string Manual
        {
            get
            {
                var value = _operationManualUrl;
                if (string.IsNullOrEmpty(_operationManualUrl))
                {
                    value = DefaultUrlManual;
                }

                return value;
            }
            set
            {
                _operationManualUrl = value;
            }
        }

        public string Imprint
        {
            get
            {
                var value = _imprintUrl;
                if (string.IsNullOrEmpty(value))
                {
                    value = DefaultUrlImprint;
                }

                return value;
            }
            set
            {
                _imprintUrl = value;
            }
        }
    }
}
