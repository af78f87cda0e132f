/*
 * Reads and writes user and group rows in MySQL through one helper, Execute, which every other
 * method here calls. Each call opens and closes its own connection and returns a single scalar.
 */
using System;
using System.Configuration;
using EvreTix.Model;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    public class B_User
    {
        internal static object Execute(string sql, params object[] values)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["EvreTix"].ConnectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                // Argument i becomes @pi, so placeholder numbers in the SQL must follow argument
                // order.
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        public bool IsExit(string UserName)
        {
            // No matching row gives a null scalar, which Convert.ToInt32 turns into 0, so an
            // absent name reports false.
            return GetUserIDByUserName(UserName).UserID > 0;
        }

        public M_UserInfo GetUserIDByUserName(string UserName)
        {
            M_UserInfo model = new M_UserInfo();
            model.UserID = Convert.ToInt32(Execute("SELECT UserID FROM Users WHERE UserName=@p0", UserName));
            return model;
        }

        public int Add(M_UserInfo model)
        {
            // Values bind to columns by position, so their order must match the table's columns.
            // REPLACE removes a row that clashes on a unique key before inserting, which is what
            // UpDateUser relies on.
            return Convert.ToInt32(Execute("REPLACE INTO Users VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7); SELECT LAST_INSERT_ID()",
                model.UserID, model.UserName, model.UserPwd, model.salt, model.GroupID, model.Email, model.CheckNum, model.LastLoginIP));
        }

        public void AddBase(M_Uinfo model)
        {
            Execute("INSERT INTO UserBase VALUES (@p0, @p1, @p2, @p3)", model.UserId, model.UserFace, model.FaceWidth, model.FaceHeight);
        }

        public void UpDateUser(M_UserInfo model)
        {
            Add(model);
        }
    }

    public class B_Group
    {
        public int DefaultGroupID()
        {
            // With no row flagged default, the null scalar converts to 0.
            return Convert.ToInt32(B_User.Execute("SELECT GroupID FROM UserGroup WHERE IsDefault"));
        }
    }
}
