using Brarario.Entities.SiShell;
using Brarario.WcfServices.Interfaces.Attributes;
using System.Collections.Generic;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Interface for Filter Storage Services.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/FilterStorageService")]
    public interface IFilterStorageService
    {
        #region RetrieveFilterStorageByApp method

        /// <summary>
        /// Get the list of filter based on application name and user name.
        /// </summary>
        /// <param name="appName">Filter application name.</param>
        /// <param name="userName">the Filter user name.</param>
        /// <returns>the collection of filter.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        IEnumerable<Filter> RetrieveFilterStorageByApp(string appName, string userName);

        #endregion

        #region RetrieveFilterCategories method

        /// <summary>
        /// Get the Filter Categories base on the Application name.
        /// </summary>
        /// <param name="appName">Application name</param>
        /// <returns>the list of filter category</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        IEnumerable<Category> RetrieveFilterCategories(string appName);

        #endregion

        #region SaveFilter method

        /// <summary>
        /// Method to save the filter.
        /// </summary>
        /// <param name="filter">the filter to save.</param>
        /// <returns>true if successful.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        bool SaveFilter(Filter filter);

        #endregion

        #region DeleteFilter method

        /// <summary>
        /// Method to delete filter storage by id.
        /// </summary>
        /// <param name="id">Filter storage id.</param>
        /// <returns>true if successful.</returns>
        [OperationContract]
        [FaultContract(typeof(Brarario.WcfServices.WsSiPass.ErrorInfo))]
        bool DeleteFilter(int id);

        #endregion
    }
}
