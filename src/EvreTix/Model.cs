/*
 * Plain field holders passed to B_User, whose inserts bind these fields in their declaration
 * order.
 */
namespace EvreTix.Model
{
    public class M_UserInfo
    {
        public int UserID;
        public string UserName;
        public string UserPwd;
        public string salt;
        public int GroupID;
        public string Email;
        public string CheckNum;
        public string LastLoginIP;
    }

    public class M_Uinfo
    {
        public int UserId;
        public string UserFace;
        public int FaceWidth;
        public int FaceHeight;
    }
}
