using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;


/// <summary>
/// Copies rows of the source members table into the local user store, adding only names that do not
/// exist yet.
/// </summary>
public class ConvertDiscuzUser_Convert : System.Web.UI.Page
{
    protected Button Button1;
    protected HtmlGenericControl content;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    private EvreTix.BLL.B_User bll_user = new EvreTix.BLL.B_User();

    protected void Button1_Click(object sender, EventArgs e)
    {
        content.InnerHtml = "正在同步用户！请稍等...";
        string DZSource = ConfigurationManager.AppSettings["DZSource"];
        string DZCatalog = ConfigurationManager.AppSettings["DZCatalog"];
        string DZUser = ConfigurationManager.AppSettings["DZUser"];
        string DZPassword = ConfigurationManager.AppSettings["DZPassword"];
        string DZPort = ConfigurationManager.AppSettings["DZPort"];
        string tablespre = ConfigurationManager.AppSettings["tablepre"];
        string UC_Money = ConfigurationManager.AppSettings["UC_Money"];

        // Connection values come from appSettings; charset tells the connector how to decode text
        // columns.
        MySqlConnection conn = new MySqlConnection("Server=" + DZSource + ";UserID=" + DZUser + ";Password=" + DZPassword + ";Port=" + DZPort + ";DataBase=" + DZCatalog + ";charset=latin1;");//测试gb2312编码下可能会出现问题，
        try
        {

            if (conn.State != ConnectionState.Open) conn.Open();
            MySqlCommand myCommand = new MySqlCommand();
            myCommand.Connection = conn;
            // The configured prefix is joined straight onto the table name, so an empty prefix
            // reads "uc_members".
            myCommand.CommandText = "select * from " + tablespre + "uc_members";
            myCommand.CommandType = CommandType.Text;
            MySqlDataReader Mydr = myCommand.ExecuteReader();
            while (Mydr.Read())
            {


                string UserName = Mydr["UserName"].ToString();
                // The stored password and salt are copied as they are, so sign-in here must use
                // the source's hashing scheme.
                string PassWord = Mydr["password"].ToString();
                string Email = Mydr["email"].ToString();
                string LastloginIp = Mydr["regip"].ToString();
                string RegTime = Mydr["regdate"].ToString();
                string PasswordSalt = Mydr["salt"].ToString();//密码密钥
                EvreTix.BLL.B_Group bll_ugp = new EvreTix.BLL.B_Group();
                EvreTix.Model.M_UserInfo model = new EvreTix.Model.M_UserInfo();


                if (!bll_user.IsExit(UserName))
                {
                    //用户名不存在写入用户数据
                    model = bll_user.GetUserIDByUserName(UserName);
                    model.UserName = UserName;
                    model.UserPwd = PassWord;
                    model.salt = PasswordSalt;
                    model.GroupID = bll_ugp.DefaultGroupID();
                    model.Email = Email;
                    // Ten characters drawn from a 37-character alphabet.
                    model.CheckNum = EvreTix.Common.DataSecurity.MakeRandomString("abcdefghijklmnopqrstuvwxyz0123456789_", 10);
                    model.LastLoginIP = LastloginIp;
                    int ReturnUserID = 0;
                    if (!bll_user.IsExit(UserName))
                    {
                        ReturnUserID = bll_user.Add(model);//添加用户信息
                        EvreTix.Model.M_Uinfo model2 = new EvreTix.Model.M_Uinfo();
                        model2.FaceHeight = 0;
                        model2.FaceWidth = 0;
                        model2.UserFace = "~/Images/userface/noface.gif";
                        // Links the profile row to the id returned by Add, so Add must run first.
                        model2.UserId = ReturnUserID;
                        bll_user.AddBase(model2);
                    }
                    else
                    {
                        ReturnUserID = model.UserID;//存在时做修改
                        bll_user.UpDateUser(model);
                    }
                }

            }
        }
        finally
        {
            if (conn != null) conn.Dispose();
        }

        // Appended only when the loop ends without an exception; on failure the exception
        // propagates and this text is skipped.
        content.InnerHtml += "同步成功!";


    }
}
