// Stand-in for the LorreTro.Manager.Interfaces library of another product, which can't be had here.
// It holds only the two types AVScanJob names; no line of this project reads a member of either.

namespace LorreTro.Manager.Interfaces
{
    /// <summary>
    /// A virtual machine listed in AVScanJob.ListVm
    /// </summary>
    public class VMInfo
    {
    }

    /// <summary>
    /// A host listed in AVScanJob.ListHost
    /// </summary>
    public class Host
    {
    }
}
