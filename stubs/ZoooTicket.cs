// Stand-in for the licence ticket: the maker's rule for serials is not in these sources, so
// this stand-in refuses every serial. It is a licence check and must stay a refusal.
namespace Lorleno
{
    public class ZoooTicket
    {
        public bool ValidateTicket(string serial, string email, out string msg)
        {
            msg = "License Error: Wrong serial number.";
            return false;
        }
    }
}
