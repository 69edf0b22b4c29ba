/*
 * Declares the service's WCF contract of three web operations: a JSON GET that takes the id from
 * the query string, a JSON POST, and a POST that takes the raw request stream.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace CustomerService
{
    [ServiceContract]
    public interface ICustomerService
    {
        [OperationContract]
        [WebGet(UriTemplate = "GetCustomerList?id={id}", ResponseFormat = WebMessageFormat.Json)]
        List<Customer> GetCustomerList(int id);

        /// <summary>
        /// With the Bare body style, the JSON body maps straight onto InputParams with no wrapping
        /// object, as in {"id":2}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "GetCustomerListPOST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<Customer> GetCustomerListPOST(InputParams input);

        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "PostImage")]
        string PostImage(System.IO.Stream sm);
    }
}
