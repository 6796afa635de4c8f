/*
 * Plain record of one client PC: its id, name and live flag.
 */
namespace Cylatra.Authority
{
    class ClientInfo
    {
        public string pc_id = "";
        public string pcname = "";
        public bool live = false;
    }
}
