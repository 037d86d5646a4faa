/*
 * An invitation record that holds only an id.
 */
namespace MIDAVO.Digital.Global.Core.Common.Shared.Models
{
    public class Invitation
    {
        public int Id { get; set; }
    }
}
