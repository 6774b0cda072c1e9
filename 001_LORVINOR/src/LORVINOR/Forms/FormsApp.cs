namespace LORVINOR.Forms
{
    /// <summary>
    /// The running app as the forms layer hands it to the services it asks for.
    /// </summary>
    public interface FormsApp
    {
    }
}
