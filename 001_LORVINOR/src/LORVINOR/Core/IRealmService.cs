using Realms;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's local database.
    /// </summary>
    public interface IRealmService
    {
        Realm Realm { get; }

        /// <summary>
        /// Runs the changes in one write of the database.
        /// </summary>
        void Write(Action<Realm> write);

        /// <summary>
        /// Asked for when the screen is to be covered, so pages holding sensitive data hide it, and
        /// when it is to be shown again.
        /// </summary>
        event EventHandler ShowScreenOverlayRequested;

        event EventHandler HideScreenOverlayRequested;

        /// <summary>
        /// The exercise category of that id that the database keeps; null when it keeps none.
        /// </summary>
        LORVINOR.Core.Interfaces.Realm.IExerciseCategory GetExerciseCategory(int id);

        /// <summary>
        /// Brings the database up to its latest writes.
        /// </summary>
        Task Refresh();
    }

    public class RealmService : IRealmService
    {
        public Realm Realm { get; } = Realm.GetInstance();

        public RealmService()
        {
            using var reader = new StreamReader(typeof(RealmService).Assembly.GetManifestResourceStream("LORVINOR.ExerciseCategories.json"));
            var categories = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ExerciseCategoryData>>(reader.ReadToEnd());
            Write(realm => categories.ForEach(category => realm.Add(category)));
        }

        public void Write(Action<Realm> write) => Realm.Write(() => write(Realm));

        public event EventHandler ShowScreenOverlayRequested;

        public event EventHandler HideScreenOverlayRequested;

        public LORVINOR.Core.Interfaces.Realm.IExerciseCategory GetExerciseCategory(int id) =>
            Realm.All<ExerciseCategoryData>().FirstOrDefault(c => c.ExerciseCategoryId == id);

        // The stand-in database writes at once, so it is always up to date.
        public Task Refresh() => Task.CompletedTask;
    }

    /// <summary>
    /// An exercise category kept in the database.
    /// </summary>
    public class ExerciseCategoryData : RealmObject, LORVINOR.Core.Interfaces.Realm.IExerciseCategory
    {
        public int ExerciseCategoryId { get; set; }
    }

    /// <summary>
    /// The member has seen the keytag's brightness flash; it shows once per name.
    /// </summary>
    public class BrightnessFlashDisabledData : RealmObject
    {
        public string UserFullName { get; set; }
    }
}
