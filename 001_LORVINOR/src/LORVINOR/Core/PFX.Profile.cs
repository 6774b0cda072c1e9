using BradeNor;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public IRealmService RealmDB => DependencyContainer.Resolve<IRealmService>();
    }
}
