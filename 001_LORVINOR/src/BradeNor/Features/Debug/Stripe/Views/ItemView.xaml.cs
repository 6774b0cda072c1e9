using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using BradeNor.Features.Debug.Stripe.ViewModels;

namespace BradeNor.Features.Debug.Stripe.Views;

public class ItemView : VerticalStackLayout
{
	public static readonly BindableProperty CommandProperty =
		BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ItemView), null,
			propertyChanged: static (bindable, oldValue, newValue) =>
			{
				if (bindable is ItemView view && view.View.BindingContext is ItemViewModel viewModel && oldValue != newValue && newValue is ICommand command)
				{
					viewModel.PropertyChanged += (sender, ex) =>
					{
						if (ex.PropertyName == nameof(viewModel.IsSelected))
						{
							command.Execute(viewModel);
						}
					};
				}
			});

	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	private VerticalStackLayout View;

	public ItemView() => InitializeComponent();

	public ICommand Command
	{
		set => View.SetValue(CommandProperty, value);
	}

	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[MemberNotNull(new string[] { "View" })]
	private void InitializeComponent()
	{
#line hidden
		Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(ItemView));
		View = global::Microsoft.Maui.Controls.NameScopeExtensions.FindByName<global::Microsoft.Maui.Controls.VerticalStackLayout>(this, "View");
#line default
	}
}
