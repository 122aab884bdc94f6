/*
 * Holds one short code string as a compile-time constant.
 */
namespace Sp.Agent.Permutation205Cf
{
    internal static class Identifiers
    {
        public const string ShortCode = "205cf";
    }
}
