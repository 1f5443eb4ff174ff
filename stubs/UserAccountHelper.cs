// Stand-in for the payment SDK's signed-in account (a billing service, not rebuilt): the account
// is always unpaid, and nothing in the program changes that.
namespace EasyPay
{
    public static class UserAccountHelper
    {
        public static UserAccount DefaultAccount { get; } = new UserAccount();
    }

    public class UserAccount
    {
        public bool IsVip
        {
            get { return false; }
        }
    }
}
