// Replaces, for this program only, the framework's sign-in data
// (ZENROVIA.Plover.AccessControl.ApplicationData): the current user is the operating system user.
using System;

namespace ZENROVIA.Plover.AccessControl
{
    public static class ApplicationData
    {
        public static UserProvider UserProvider { get; } = new UserProvider();
    }

    public class UserProvider
    {
        public UserInfo CurrentUser { get; } = new UserInfo(Environment.UserName, Environment.UserName);
    }

    public class UserInfo
    {
        public UserInfo(string userId, string userName)
        {
            UserId = userId;
            UserName = userName;
        }

        public string UserId { get; }
        public string UserName { get; }
    }
}
