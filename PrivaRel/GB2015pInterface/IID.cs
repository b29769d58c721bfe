/*
 * Six settable int properties; IAscDataRow carries one as IIDinfo.
 */
namespace PrivaRel.GB2015pInterface
{
    public interface IID
    {
        int P { get;set; }
        int EDP { get; set; }
        int DP { get; set; }
        int PF { get; set; }
        int PS { get; set; }
        int SA { get; set; }
    }
}
