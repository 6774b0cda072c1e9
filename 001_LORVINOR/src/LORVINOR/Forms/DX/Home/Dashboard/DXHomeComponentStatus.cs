namespace LORVINOR.Forms.DX.Home.Dashboard;

/// <summary>
/// Whether a component of the home page runs (its tab shows) or is stopped.
/// </summary>
public enum DXHomeComponentStatus
{
    Running,
    Stopped
}
