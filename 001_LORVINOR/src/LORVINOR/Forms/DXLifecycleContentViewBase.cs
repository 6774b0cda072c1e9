/*
 * ContentView base class whose OnParentSet override calls the base implementation, keeping
 * standard parent-set handling.
 */
using Microsoft.Maui.Controls.Shapes;

namespace LORVINOR.Forms
{
    public class DXLifecycleContentViewBase : ContentView
    {
        protected override void OnParentSet()
        {
            base.OnParentSet();
        }

        public DXLifecycleContentViewBase()
        {
        }
    }
}
