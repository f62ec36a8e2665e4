/*
 * Persistence contract for the session: save, read and remove a single Token, User and Whitelabel
 * each.
 */
using LormeVio.Model;

namespace LormeVio.Repository
{
    interface IStorage
    {
        void SaveToken(Token token);
        Token GetToken();
        void RemoveToken();
        void SaveUser(User user);
        User GetUser();
        void RemoveUser();
        void SetWhitelabel(Whitelabel whitelabel);
        Whitelabel GetWhitelabel();
        void RemoveWhitelabel();
    }
}
