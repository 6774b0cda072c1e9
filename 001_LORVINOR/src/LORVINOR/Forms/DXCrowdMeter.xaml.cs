/*
 * Draws a weekly crowd chart in code into the Root grid each time a DXCrowdMeterViewModel becomes
 * the binding context. UpdateView sorts the view model's days by weekday and its hour columns by
 * hour, then clears the grid's children. It then fills three rows: uppercase day labels in row 0,
 * one gradient box per day plus thin dividers in row 1, and hour labels in row 1 with gradient
 * shapes in row 2. Every gradient position comes from an item's index divided by the last index,
 * so the sort order decides where the colour falls.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms;

public partial class DXCrowdMeter
{
    /// <summary>
    /// Write-only: assigning a command, for example through a binding, runs it at once with a null
    /// parameter and keeps nothing.
    /// </summary>
    public ICommand UpdateViewCommand
    {
        set
        {
            value.Execute(null);
        }
    }
    
    public DXCrowdMeter()
    {
        InitializeComponent();
    }
    
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Any other context type leaves the existing children untouched.
        if (BindingContext is DXCrowdMeterViewModel viewModel)
        {
            // Ensure layout is updated when ViewModel is set
            UpdateView();
        }
    }

    private void UpdateView()
    {
        ColumnList.Clear();

        var spacing = Root.ColumnSpacing;

        // Make sure to sort properly in order to create the gradient and days/columns
        var sortedDays = ViewModel.Days.OrderBy(d => d.WeekDay).ToList();
        var sortedColumns = ViewModel.HourColumns.OrderBy(d => d.Hour).ToList();

        // Make sure to remove children before adding new ones
        Root.Clear();

        // Create Columns
        for (int j = 0; j < sortedDays.Count; j++)
        {
            // Share of the week: with 7 days, j=0 gives 0, j=3 gives 0.5 and j=6 gives 1.
            double h = (double)j / (sortedDays.Count - 1);
            Root.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

            var dayComponent = sortedDays[j];
            var label = new Label
            {
                Text = dayComponent.Text.ToUpperInvariant(),
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Colors.White,
                FontSize = 13,
                FontFamily = FontFamilyConstants.SemiBold
            };
            Root.Add(label, j, 0);

            // Only the current day's label is kept for screen readers.
            AutomationProperties.SetIsInAccessibleTree(label, dayComponent.IsCurrentDay);
            AutomationProperties.SetName(label,dayComponent.Text.ToUpperInvariant());

            // The middle days add a white stop just below h, so white runs almost up to h and the
            // colour starts as a step rather than a blend.
            var gl = j==0 || j==(sortedDays.Count - 1)? new GradientStopCollection() { new GradientStop(Colors.White, 0), new GradientStop(ViewModel.Color, (float)h), new GradientStop(Colors.White, 1) }: new GradientStopCollection() { new GradientStop(Colors.White, 0), new GradientStop(ViewModel.Color, (float)h), new GradientStop(Colors.White, (float)h-0.001f), new GradientStop(Colors.White, 1) };

            // The first day's brush runs straight down, while the others slope from x -0.5 to 1.5,
            // past the box edges.
            var lg = j == 0 ? new LinearGradientBrush(gl)
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(0, 1)
            } : new LinearGradientBrush(gl)
            {
                StartPoint = new Point(-0.5, 0),
                EndPoint = new Point(1.5, 1)
            };
            var column = new Microsoft.Maui.Controls.Border
            {
                BackgroundColor = Colors.White,
                StrokeThickness = 4,
                Padding = new Thickness(0),
                StrokeShape = new Rectangle(),
                BindingContext = dayComponent,
                Shadow = new Shadow
                {
                    Brush = Colors.Black,
                    Offset = new Point(-3, 0), // Horizontal offset only
                    Radius = 6,
                    Opacity = .5f
                },
                Content = new BoxView()
                {
                    Background = lg,
                    HeightRequest = 120
                }
            };
            column.BindingContext = dayComponent;
            // The path is the string "IsVisible", read from the day component, so each day decides
            // whether its box shows.
            column.SetBinding(VisualElement.IsVisibleProperty, nameof(Microsoft.Maui.Controls.Border.IsVisible));
            
            Root.Add(column, j, 1);
        }

        // Day Dividers
        for (int i = 0; i < sortedDays.Count; i++)
        {
            // Below the last index the column works out to i (7 days, i=5: 7*5/6 = 5.83 gives 5).
            // Position 1 puts the last divider at column Count, and only the first divider stays
            // in row 1 alone.
            double position = (double)i / (sortedDays.Count - 1);
            var line = new BoxView
            {
                BackgroundColor = Colors.DarkGray,
                Margin = new Thickness(0),
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };


            if (position == 1)
            {
                Root.Add(line, sortedDays.Count, 1);
                Grid.SetRowSpan(line,2);

            }
            else
            {
                Root.Add(line, (int)(sortedDays.Count * position), 1);
            }

            if( i > 0 && i < sortedDays.Count-1 )
            {
                Grid.SetRowSpan(line,2);
            }
        }

        // Columns and Time Indicators
        for (int i = 0; i < sortedColumns.Count; i++)
        {
            var hour = sortedColumns[i].Hour;
            // Falls from 1 to 0 across the hours: with 4 columns, i=1 gives 0.67.
            double intensity = 1.0 - (double)i / (sortedColumns.Count - 1);
            
            var time = new Label
            {
                Text = hour.GetTextForHour(),
                TextColor = Colors.White,
                FontSize = 11,
                BackgroundColor = Colors.Transparent,
                Margin = new Thickness(3, 6, 3, -6),
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };
            // The bottom margin pulls the label down by its height less 16, at least 3: a height
            // of 30 gives -14, and anything up to 19 gives -3. SizeChanged reapplies it once
            // layout sets the real height.
            var updateTimeMargin = new Action<double>(v => {
                time.Margin = new Thickness(3, 6, 3, -Math.Max(3, v - 16));
            });
            updateTimeMargin(time.Height);
            time.SizeChanged += (_,_) =>
            {
                updateTimeMargin(time.Height);
            };

            bool isFirst = i == 0,
                isLast = i == sortedColumns.Count - 1;
            // Two stops at the same offset make a hard edge from black to transparent at
            // intensity.
            var vs = new GradientStopCollection() {
                new GradientStop(Colors.Black, 0),
                new GradientStop(Colors.Black, (float)intensity),
                new GradientStop(Colors.Transparent, (float)intensity),
                new GradientStop(Colors.Transparent, 1),
            };
            // The first shape's brush is vertical and covers only the top half, while the rest run
            // corner to corner.
            var lg = isFirst ? new LinearGradientBrush(
                vs
                ) {
                StartPoint = new Point(0.5, 0),
                EndPoint = new Point(0.5, 0.5)
            } : new LinearGradientBrush(vs) {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(1, 1)
            };
            var shape = new Polygon
            {
                Stroke = Colors.Transparent,
                Fill = lg,
                Points = new PointCollection { new Point(0, 0) },
                VerticalOptions = LayoutOptions.Start,
                StrokeThickness = 4
            };

            var shadow = new Shadow
            {
                Opacity = 0.8f,
                Radius = 8,
                Brush = Colors.Black,
                Offset = new Microsoft.Maui.Graphics.Point(6, 0)
            };
            // End shapes get a fainter shadow dropped downward, pointing right for the first and
            // left for the last.
            if (isFirst)
                shadow = new Shadow
                {
                    Opacity = 0.2f,
                    Radius = 8,
                    Brush = Colors.Black,
                    Offset = new Microsoft.Maui.Graphics.Point(6, 4)
                };
            if (isLast)
                shadow = new Shadow
                {
                    Opacity = 0.2f,
                    Radius = 8,
                    Brush = Colors.Black,
                    Offset = new Microsoft.Maui.Graphics.Point(-6, 4)
                };
            
            shape.Shadow = shadow;

            if (isFirst)
                Grid.SetColumnSpan(time, 2);

            // The first label spans two columns, and the last goes to the next-to-last column
            // instead of i.
            Root.Add(time, isLast ? Root.ColumnDefinitions.Count - 2 : i, 1);
            Root.Add(shape, i, 2);
        }
    }
}
