namespace LORVINOR.Forms.DashboardMenus.MenuItemHandlers
{
    public class OpenPageItemHandler : MenuItemHandler
    {
        /// <summary>
        /// Async, so callers should await it for the open-page action to finish.
        /// </summary>
        public override async Task Execute()
        {
        }
    }
}
