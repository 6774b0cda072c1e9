using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX.Workouts
{
    /// <summary>
    /// A value the workouts views bind to, telling them when it changes.
    /// </summary>
    public class BindableValue<T> : INotifyPropertyChanged
    {
        T _value;

        public BindableValue(T value = default) => _value = value;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get => _value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                    return;
                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        /// <summary>
        /// Hands the value to the view now and each time the property of that name changes, unless
        /// the view already shows it.
        /// </summary>
        public void AddBinding(string propertyName, Func<T, T> shown, Action<object, T> update)
        {
            void Update()
            {
                if (!EqualityComparer<T>.Default.Equals(shown(_value), _value))
                    update(this, _value);
            }

            PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == propertyName)
                    Update();
            };
            Update();
        }
    }

    /// <summary>
    /// The kinds of landing rows a member's own workouts show in.
    /// </summary>
    public enum TabViewTypes
    {
        AllWorkouts,
        WorkoutsForYou
    }

    public enum ControlCollectionType
    {
        Standard,
        RecommendedTrainings
    }

    /// <summary>
    /// What the member's own workouts list: workouts, or cardio training.
    /// </summary>
    public enum ResourceType
    {
        Workouts,
        CardioTraining
    }

    public static class MyWorkoutsConstants
    {
        public static BindableValue<ResourceType> SelectedResourceType { get; } = new(ResourceType.Workouts);
    }
}
