namespace PrivaRel.GB2015p20221219
{
}
