/*
 * A vertical stack layout with no logic of its own; its content is built by InitializeComponent in
 * the constructor.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms
{
	public partial class DXKeytagEmptyView : VerticalStackLayout
	{
		public DXKeytagEmptyView()
		{
			InitializeComponent();
		}
	}
}
