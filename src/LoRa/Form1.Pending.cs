// Form1 members that a later open issue owns; each entry goes when its issue is resolved.
namespace LoRa
{
    public partial class Form1
    {
    }
}
