using System.Configuration;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace WXWebservice
{
    /// <summary>
    /// 短信 Web 服务的 SOAP 客户端代理，服务地址取自 App.config
    /// </summary>
    [WebServiceBinding(Name = "WXWebserviceSoap", Namespace = "http://tempuri.org/")]
    public class WXWebservice : SoapHttpClientProtocol
    {
        public WXWebservice()
        {
            this.Url = ConfigurationManager.AppSettings["WXWebservice.WXWebservice"];
        }

        [SoapDocumentMethod("http://tempuri.org/SendOTSMSMsg", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SendOTSMSMsg(int type, string content, string phone, string signName, string templateCode)
        {
            object[] results = this.Invoke("SendOTSMSMsg", new object[] { type, content, phone, signName, templateCode });
            return (string)results[0];
        }
    }
}
