// Stand-in for the Alibaba Cloud SDK (aliyun-net-sdk-core, aliyun-net-sdk-dysmsapi) and its SMS service:
// only what AliSendSms calls. No HTTP, signing or credential check; each message is written to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using Aliyun.Acs.Core.Exceptions;
using Aliyun.Acs.Core.Profile;
using Aliyun.Acs.Dysmsapi.Model.V20170525;

namespace Aliyun.Acs.Core.Profile
{
    public interface IClientProfile
    {
        String RegionId { get; }
    }

    public class DefaultProfile : IClientProfile
    {
        static readonly Dictionary<String, String> endpoints = new Dictionary<String, String>();

        public String RegionId { get; private set; }

        /// <summary>
        /// The access key ID and secret are ignored here, whereas the SDK's DefaultProfile keeps
        /// them as the credentials that sign each request.
        /// </summary>
        public static IClientProfile GetProfile(String regionId, String accessKeyId, String secret) =>
            new DefaultProfile { RegionId = regionId };

        public static void AddEndpoint(String endpointName, String regionId, String product, String domain) =>
            endpoints[regionId + "/" + product] = domain;

        internal static String FindDomain(String regionId, String product) =>
            endpoints.GetValueOrDefault(regionId + "/" + product);
    }
}

namespace Aliyun.Acs.Core.Exceptions
{
    public class ClientException : Exception
    {
        public ClientException(String message) : base(message) { }
    }

    public class ServerException : ClientException
    {
        public ServerException(String message) : base(message) { }
    }
}

namespace Aliyun.Acs.Core
{
    public interface IAcsClient
    {
        SendSmsResponse GetAcsResponse(SendSmsRequest request);
    }

    public class DefaultAcsClient : IAcsClient
    {
        readonly IClientProfile profile;

        public DefaultAcsClient(IClientProfile profile) => this.profile = profile;

        public SendSmsResponse GetAcsResponse(SendSmsRequest request)
        {
            String domain = DefaultProfile.FindDomain(profile.RegionId, request.Product)
                ?? throw new ClientException("no endpoint for " + request.Product + " in " + profile.RegionId);
            String[] numbers = request.PhoneNumbers.Split(',');
            if (numbers.Any(n => n.Length == 0 || !n.All(char.IsAsciiDigit)))
                throw new ServerException("invalid phone number in " + request.PhoneNumbers);
            foreach (String number in numbers)
                Console.WriteLine(domain + " " + number + " " + request.SignName + " " + request.TemplateCode + " " + request.TemplateParam);
            // Code is fixed to "OK" and BizId is a fresh GUID, whereas the real response carries
            // what the SMS service returns.
            return new SendSmsResponse { Code = "OK", BizId = Guid.NewGuid().ToString("N") };
        }
    }
}

namespace Aliyun.Acs.Dysmsapi.Model.V20170525
{
    public class SendSmsRequest
    {
        public String Product { get; } = "Dysmsapi";
        public String SignName { get; set; }
        public String PhoneNumbers { get; set; }
        public String TemplateCode { get; set; }
        public String TemplateParam { get; set; }
    }

    public class SendSmsResponse
    {
        public String Code { get; set; }
        public String BizId { get; set; }
    }
}
