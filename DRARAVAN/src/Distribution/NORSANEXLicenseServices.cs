/*
 * Checks a product's online license by passing each call to a web service client that the instance
 * creates once. A successful password or Facebook validation also fetches the account's add-ons
 * and caches their quantities by GUID. GetAddOn reads only that cache, so it returns null until a
 * validation has succeeded. A failed validation leaves the earlier cache as it was.
 */
using System;
using System.Collections.Generic;

using DRARAVAN.Distribution;
using DRARAVAN.Deployment.ClientServices;
using DRARAVAN.Diagnostics.Instrumentation;

namespace DRARAVAN.Distribution
{
    public class NORSANEXLicenseServices : OnlineServices
    {
        DRARAVANClientServicesClient clientServices = WebServiceClient.CreateWebServiceInstance();
        public NORSANEXLicenseServices(Guid productID)
            : base(productID)
        {
        }

        public override DateTime GetServerTime()
        {
            return clientServices.GetServerTime();
        }

        /// <summary>
        /// Values are nullable, so a null quantity from the service is stored as null and GetAddOn
        /// returns the same null as for a GUID it does not know.
        /// </summary>
        Dictionary<Guid, int?> _addOnLicenses = new Dictionary<Guid, int?>();

        public override bool ValidateLicense(string userName, string password, out string reason)
        {
            // The name is stored before the service call, so it stays set even when authentication
            // fails.
            _username = userName;

            bool authenticated = clientServices.ValidateLicense(out reason, base.ProductID,
                userName, password, MachineID.LocalID.ToByteArray());

            if (authenticated)
            {
                AddOn[] addOns = clientServices.GetAddOns(userName, password, base.ProductID);
                _createAddOnDictionary(addOns);
            }

            return authenticated;
        }

        public override bool ValidateLicenseFacebook(string facebookID, string accessToken, out string username, out string reason)
        {
            bool authenticated = clientServices.ValidateLicenseFacebook2(out username, out reason, base.ProductID,
                facebookID, accessToken, MachineID.LocalID.ToByteArray());

            // Unlike the password path, the stored name comes from the service's out value, after
            // the call returns.
            _username = username;

            if (authenticated)
            {
                AddOn[] addOns = clientServices.GetAddOnsFaceBook(facebookID, accessToken, base.ProductID);
                _createAddOnDictionary(addOns);
            }

            return authenticated;
        }

        void _createAddOnDictionary(AddOn[] addOns)
        {
            // The cache is cleared first so add-ons from an earlier login do not linger.
            // Dictionary.Add throws if the service lists the same GUID twice.
            _addOnLicenses.Clear();
            for (int i = 0; i < addOns.Length; i++)
            {
                _addOnLicenses.Add(addOns[i].GUID, addOns[i].Quantity);
            }
        }

        public override void AcceptTerms(string userName, string password)
        {
            clientServices.AcceptTermsOfService(userName, password);
        }

        public override void AcceptTermsFacebook(string facebookID)
        {
            clientServices.AcceptTermsOfServiceFacebook(facebookID);
        }

        public override bool RegisterFacebook(string facebookID, string accessToken, string email, string userName, string password, out string reason)
        {
            return clientServices.RegisterFacebook(out reason, facebookID, accessToken, email, userName, password);
        }

        public override string GetLauncherPage()
        {
            return clientServices.GetLauncherPage(this.ProductID);
        }

        public override string GetProductTitle()
        {
           return clientServices.GetProductTitle(this.ProductID);
        }


        public override int? GetAddOn(Guid guid)
        {
            int? quantity;

            // For example, an add-on returned with quantity 3 yields 3, and an unlisted GUID
            // yields null.
            if (_addOnLicenses.TryGetValue(guid, out quantity))
            {
                return quantity;
            }

            return null;
        }

        /// <summary>
        /// Has no periodic work, because all cache changes happen inside the validation calls.
        /// </summary>
        public override void Update(TimeSpan elapsedTime, TimeSpan totalTime)
        {

        }


    }
}
