/*
 * Sends one templated SMS through the Aliyun Dysmsapi SDK, using the static fields as credentials,
 * region and endpoint. It builds a profile, registers the endpoint, creates a client, and fills a
 * SendSmsRequest with the phone and code. It returns the SDK response, or null when the SDK throws
 * a server or client exception.
 */
using System;

namespace AliSendSms
{
    /// <summary>
    /// 阿里云 短信短信
    /// </summary>
    public class sendsms
    {
        public static String product = "Dysmsapi";//短信API产品名称（接口名请保持不变）

        public static String domain = "dysmsapi.aliyuncs.com";//短信API产品域名（接口地址固定，无需修改）

        public static String accessId = "YOUR_ACCESS_KEY_ID";//你的accessKeyId 

        public static String accessSecret = "YOUR_ACCESS_KEY_SECRET";//你的accessKeySecret

        /// <summary>
        /// Serves as both region id and endpoint name in AddEndpoint below.
        /// </summary>
        public static String regionIdForPop = "cn-hangzhou";

        /// <summary>
        /// 发短息
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Aliyun.Acs.Dysmsapi.Model.V20170525.SendSmsResponse send(string phone, string code)
        {
            Aliyun.Acs.Core.Profile.IClientProfile profile = Aliyun.Acs.Core.Profile.DefaultProfile.GetProfile(regionIdForPop, accessId, accessSecret);

            // Maps the product to its domain for this region before the client is created from the
            // profile.
            Aliyun.Acs.Core.Profile.DefaultProfile.AddEndpoint(regionIdForPop, regionIdForPop, product, domain);

            Aliyun.Acs.Core.IAcsClient acsClient = new Aliyun.Acs.Core.DefaultAcsClient(profile);

            Aliyun.Acs.Dysmsapi.Model.V20170525.SendSmsRequest request = new Aliyun.Acs.Dysmsapi.Model.V20170525.SendSmsRequest();
            try
            {
                //必填:待发送手机号。支持以逗号分隔的形式进行批量调用，批量上限为1000个手机号码,批量调用相对于单条调用及时性稍有延迟,验证码类型的短信推荐使用单条调用的方式
                request.SignName = "示例签名";//签名名称
                request.PhoneNumbers = phone;
                request.TemplateCode = "SMS_TEMPLATE_CODE";
                // For code 1234 this yields {"code":"1234"}.
                request.TemplateParam = "{\"code\":\"" + code + "\"}";
                //调用短息
                return acsClient.GetAcsResponse(request);
            }
            catch (Aliyun.Acs.Core.Exceptions.ServerException)
            {
                // Callers must null-check the result.
                return null;
            }
            catch (Aliyun.Acs.Core.Exceptions.ClientException)
            {
                // Client-side failures also collapse to null.
                return null;
            }
        }

    }
}
