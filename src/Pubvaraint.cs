using System.Configuration;

namespace VIPyinji
{
    /// <summary>
    /// 全局变量：登录账号、班级、服务器地址
    /// </summary>
    public static class Pubvaraint
    {
        public static string UserID = "";
        public static string UserName = "";
        public static string UserTitle = "";
        public static string UserPassword = "";
        public static string LoginSession = "";
        public static string AfterDay = "";
        public static string UserType = "";
        public static string DeptID = "";
        public static string ClassID = "-1";
        public static string ClassTeachFlag = "";
        public static string ClassAdminUserID = "";
        public static string AudioTeachFlag = "";
        public static string OpenLessonFlag = "";
        public static string LessonFlag = "";
        public static string ServerHttp = ConfigurationManager.AppSettings["ServerHttp"];
        public static string EvServerHttp = ConfigurationManager.AppSettings["EvServerHttp"];
        public static string RegUserName = "";
        public static string RegUserPwd = "";
    }
}
