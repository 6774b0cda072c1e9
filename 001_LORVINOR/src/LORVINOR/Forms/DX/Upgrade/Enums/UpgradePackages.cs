namespace LORVINOR.Forms.DX.Upgrade.Enums
{
    /// <summary>
    /// What an upgrade sells.
    /// </summary>
    public enum UpgradePackages
    {
        BlackCard,
        Digital
    }
}
