using System.Runtime.Serialization;

namespace WelraNex
{
    /// <summary>
    /// 
    /// code  msg   expId    token
    /// 10003	用户密码错误	0
    /// -9900	请求验证码错误、账号已被锁定	0
    /// -19999	请求频率超限，请稍后再试	0
    /// 10007	发生未知错误 请更换其他登录方式	0
    /// 10003	账号不存在或密码错误	0
    /// 10004	密码错误次数超过3次，账号被锁	0
    /// 10005	该账号被锁	0
    /// 10008	你已经超过4次扫描二维码登录，请进行其他的方式登录	0
    /// 0	登录成功
    /// 10001	用户token已失效，请重新登录	0
    /// 10002	设备不匹配，请重新登录	0
    /// -9900	请求验证码错误、账号已被锁定	0
    /// -19999	请求频率超限，请稍后再试	0
    /// 10006	扫描qecode超过5分钟，已经失效	0
    /// </summary>
    [DataContract]
    public class LoginResponse
    {
        /// <summary>
        /// code:
        /// 0		登录成功
        /// 30001	账号已失效
        /// </summary>
        [DataMember]
        public int code { get; set; }

        /// <summary>
        /// msg:
        /// "登录成功"
        /// </summary>
        [DataMember]
        public string msg { get; set; }

        /// <summary>
        /// expId
        /// 当前账号的用户标识
        /// </summary>
        [DataMember]
        public int expId { get; set; }

        /// <summary>
        /// token
        /// Token登录需要的令牌
        /// </summary>
        [DataMember]
        public string token { get; set; }
    }
}
