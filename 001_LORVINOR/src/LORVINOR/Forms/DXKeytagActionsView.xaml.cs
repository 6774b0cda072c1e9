/*
 * Presents a vertical stack of keytag actions whose behaviour is supplied from outside through
 * bindable properties: one membership type and nine commands. Each CLR property has only a setter
 * that forwards to SetValue on its static BindableProperty, so values can be assigned from code or
 * markup, while reading them requires GetValue on the matching static field. The commands default
 * to null, so any action left unassigned carries no command. The constructor builds the visual
 * tree from the partial class's markup through InitializeComponent.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms
{
	public partial class DXKeytagActionsView : VerticalStackLayout
	{
		/// <summary>
		/// Declared as nullable KeytagMembershipType but defaults to NonMember, so an unset view
		/// reports NonMember while a binding may still push null.
		/// </summary>
		public static readonly BindableProperty MembershipTypeProperty = BindableProperty.Create(propertyName: "MembershipType",
			returnType: typeof(KeytagMembershipType?),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: KeytagMembershipType.NonMember);
		/// <summary>
		/// Each command property follows the same pattern: typed as ICommand, owned by this view
		/// and defaulting to null; the propertyName string must match the CLR property name for the
		/// property to be found by name.
		/// </summary>
		public static readonly BindableProperty JoinTodayCommandProperty = BindableProperty.Create(propertyName: "JoinTodayCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty JoinAClubTodayCommandProperty = BindableProperty.Create(propertyName: "JoinAClubTodayCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty ReferAFriendCommandProperty = BindableProperty.Create(propertyName: "ReferAFriendCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty LinkMembershipCommandProperty = BindableProperty.Create(propertyName: "LinkMembershipCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty ViewMyKeytagCommandProperty = BindableProperty.Create(propertyName: "ViewMyKeytagCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty ViewMyHsspKeytagCommandProperty = BindableProperty.Create(propertyName: "ViewMyHsspKeytagCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty JoinNowCommandProperty = BindableProperty.Create(propertyName: "JoinNowCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty ViewMyDayPassKeytagCommandProperty = BindableProperty.Create(propertyName: "ViewMyDayPassKeytagCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));
		public static readonly BindableProperty ExploreWorkoutsCommandProperty = BindableProperty.Create(propertyName: "ExploreWorkoutsCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(DXKeytagActionsView),
			defaultValue: default(ICommand));

		/// <summary>
		/// There is no getter, so code reading the membership type must call
		/// GetValue(MembershipTypeProperty) and cast to KeytagMembershipType?, which gives
		/// NonMember until something is set.
		/// </summary>
		public KeytagMembershipType? MembershipType
		{
			set => SetValue(MembershipTypeProperty, value);
		}

		/// <summary>
		/// This and the eight command properties below are likewise setter-only; assigning null
		/// replaces a previously set command rather than leaving it unchanged.
		/// </summary>
		public ICommand JoinTodayCommand { set => SetValue(JoinTodayCommandProperty, value); }

		public ICommand JoinAClubTodayCommand { set => SetValue(JoinAClubTodayCommandProperty, value); }

		public ICommand ReferAFriendCommand { set => SetValue(ReferAFriendCommandProperty, value); }

		public ICommand LinkMembershipCommand { set => SetValue(LinkMembershipCommandProperty, value); }

		public ICommand ViewMyKeytagCommand { set => SetValue(ViewMyKeytagCommandProperty, value); }

		public ICommand ViewMyHsspKeytagCommand { set => SetValue(ViewMyHsspKeytagCommandProperty, value); }

		public ICommand JoinNowCommand { set => SetValue(JoinNowCommandProperty, value); }

		public ICommand ViewMyDayPassKeytagCommand { set => SetValue(ViewMyDayPassKeytagCommandProperty, value); }

		public ICommand ExploreWorkoutsCommand { set => SetValue(ExploreWorkoutsCommandProperty, value); }

		public DXKeytagActionsView()
		{
			// Creates the child elements, so it has to run before any of them is accessed.
			InitializeComponent();
		}
	}
}
