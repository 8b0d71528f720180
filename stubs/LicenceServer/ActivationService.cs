// Stand-in for the licence server's web service (ActivationService). The server can't be had here:
// this stand-in refuses every request with a SOAP fault, the way the server answers one it does not
// accept. It makes no key and accepts none.
using System.ComponentModel;
using System.Web.Services.Protocols;

namespace Access.Track.pt.dalbevia.licence
{
    public class ActivationService : Component
    {
        public string Url { get; set; }

        public string RegisterLicence(string hardwareId, string name, string company, string email, string phone, string address, string country)
        {
            throw Refused();
        }

        public string GetCurrentVersion(int productId)
        {
            throw Refused();
        }

        private SoapException Refused()
        {
            return new SoapException("O servidor de licenças recusou o pedido.", SoapException.ClientFaultCode, this.Url);
        }
    }
}
