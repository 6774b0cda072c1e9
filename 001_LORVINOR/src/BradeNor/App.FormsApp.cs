namespace BradeNor
{
    public partial class App : LORVINOR.Forms.FormsApp
    {
    }
}
