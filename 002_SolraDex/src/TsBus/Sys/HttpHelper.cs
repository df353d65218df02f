/*
 * Builds the WCF endpoint address and HTTP binding that the bus sender uses for both environments.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SolraDex.TsBus.Sys
{
    internal class HttpHelper
    {
        public static EndpointAddress CreateHttpEndpoint(string serveraddress)
        {
            // No address headers are attached; a malformed URL throws UriFormatException from the
            // Uri constructor.
            EndpointAddress endpointAddress = new EndpointAddress(new Uri(serveraddress), new AddressHeader[0]);
            return endpointAddress;
        }

        // Create HTTP binding. 
        public static System.ServiceModel.BasicHttpBinding CreateHttpBinding()
        {
            System.ServiceModel.BasicHttpBinding httpBinding = new System.ServiceModel.BasicHttpBinding();

            // 10485760 bytes is 10 × 1024 × 1024; MaxBufferSize must equal MaxReceivedMessageSize
            // under BasicHttpBinding's default buffered transfer mode.
            httpBinding.ReaderQuotas.MaxArrayLength = 10485760;
            httpBinding.MaxReceivedMessageSize = 10485760;
            httpBinding.MaxBufferSize = 10485760;
            httpBinding.SendTimeout = new TimeSpan(0, 5, 0);
            httpBinding.ReceiveTimeout = new TimeSpan(0, 5, 0);

            return httpBinding;
        }
    }
}
