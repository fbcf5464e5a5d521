using System;

namespace DRARAVAN.Distribution
{
    /// <summary>
    /// Licence, add-on and account services of one product.
    /// </summary>
    public abstract class OnlineServices
    {
        /// <summary>
        /// Name of the user whose licence was last checked.
        /// </summary>
        protected string _username;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="productID">GUID of the product served.</param>
        protected OnlineServices(Guid productID)
        {
            ProductID = productID;
        }

        /// <summary>
        /// GUID of the product served.
        /// </summary>
        public Guid ProductID { get; private set; }

        /// <summary>
        /// The server's clock.
        /// </summary>
        public abstract DateTime GetServerTime();

        /// <summary>
        /// Check the licence of a user. When false, reason says why.
        /// </summary>
        public abstract bool ValidateLicense(string userName, string password, out string reason);

        /// <summary>
        /// Check the licence of a Facebook account; username is the account's user name.
        /// </summary>
        public abstract bool ValidateLicenseFacebook(string facebookID, string accessToken, out string username, out string reason);

        /// <summary>
        /// Record that the user accepted the terms of service.
        /// </summary>
        public abstract void AcceptTerms(string userName, string password);

        /// <summary>
        /// Record that the Facebook account accepted the terms of service.
        /// </summary>
        public abstract void AcceptTermsFacebook(string facebookID);

        /// <summary>
        /// Register a Facebook account under a new user name. When false, reason says why.
        /// </summary>
        public abstract bool RegisterFacebook(string facebookID, string accessToken, string email, string userName, string password, out string reason);

        /// <summary>
        /// Address of the product's launcher page.
        /// </summary>
        public abstract string GetLauncherPage();

        /// <summary>
        /// Title of the product.
        /// </summary>
        public abstract string GetProductTitle();

        /// <summary>
        /// How many of an add-on the checked licence holds, or null when none.
        /// </summary>
        public abstract int? GetAddOn(Guid guid);

        /// <summary>
        /// Called once a frame.
        /// </summary>
        public abstract void Update(TimeSpan elapsedTime, TimeSpan totalTime);
    }
}
