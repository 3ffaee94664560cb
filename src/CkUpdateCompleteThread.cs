/*
 * Parameterless void delegate that CkUpdateThread wraps ckCompleteThread in for Invoke.
 */
namespace ItemSaleAnalysis
{
    delegate void CkUpdateCompleteThread();
}
