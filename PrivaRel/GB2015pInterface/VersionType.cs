/*
 * Gives each of the four GB2015p namespaces a fixed number, 0–3.
 */
namespace PrivaRel.GB2015pInterface
{
    public enum VersionType
    {
        GB2015p20221219 = 0,
        GB2015p20230602 = 1,
        GB2015p20231101 = 2,
        GB2015p20241017 = 3,
    }
}
