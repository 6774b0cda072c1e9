// Part of the iOS host stand-in: the text screen. It prints the page the window shows (its type,
// title, then the texts of its labels, buttons, entries and list items in order, then those of the
// labels the app added over it on the key window's root view, such as snackbars) whenever that page
// changes or such a label is added, and reads one command a line: tap TEXT, type NAME TEXT, back, show, open URL,
// notify JSON (the user taps a notification with that payload), quit.
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace iOS.Host;

sealed class Screen(HostLoop loop, TextReader input, TextWriter output)
{
    Page _printed;
    List<Item> _items = [];
    HashSet<UIKit.UILabel> _overlays = [];

    /// <summary>One thing on the screen: its text, what tapping it does, what typing into it does.</summary>
    sealed record Item(Element Element, string Line, string Text, Action Tap, Action<string> Type);

    public void Run()
    {
        PrintIfChanged(force: true);
        string line;
        while ((line = input.ReadLine()) is not null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith('#'))
                continue;
            var space = line.IndexOf(' ');
            var command = space < 0 ? line : line[..space];
            var rest = space < 0 ? string.Empty : line[(space + 1)..].Trim();
            switch (command)
            {
                case "quit":
                    return;
                case "show":
                    loop.Settle();
                    PrintIfChanged(force: true);
                    continue;
                case "tap":
                    loop.Run(() => Tap(rest));
                    break;
                case "type":
                    var nameEnd = rest.IndexOf(' ');
                    loop.Run(() => Type(nameEnd < 0 ? rest : rest[..nameEnd], nameEnd < 0 ? string.Empty : rest[(nameEnd + 1)..]));
                    break;
                case "back":
                    loop.Run(Back);
                    break;
                case "open":
                    loop.Run(() => AppHost.OpenUrl(rest));
                    break;
                case "notify" when !IsJsonObject(rest):
                    output.WriteLine($"? not a JSON object: {rest}");
                    continue;
                case "notify":
                    loop.Run(() => AppHost.Notify(rest));
                    break;
                default:
                    output.WriteLine($"? unknown command: {command} (tap TEXT, type NAME TEXT, back, show, open URL, notify JSON, quit)");
                    continue;
            }
            PrintIfChanged(force: false);
            if (AppHost.HasQuit)
                return;
        }
    }

    static bool IsJsonObject(string text)
    {
        try
        {
            return JsonDocument.Parse(text).RootElement.ValueKind == JsonValueKind.Object;
        }
        catch (JsonException)
        {
            return false;
        }
    }

    static Window Window => AppHost.Window as Window;

    /// <summary>
    /// The page the user sees: a native controller presented over the key window's root, else the top modal
    /// page, else the window's page, down to its current child.
    /// </summary>
    public static Page CurrentPage => PresentedPage ?? (Window is null ? null : Leaf(Window.Navigation.ModalStack.LastOrDefault() ?? Window.Page));

    /// <summary>The page of the topmost presented controller that shows as one.</summary>
    static Page PresentedPage
    {
        get
        {
            Page page = null;
            for (var c = UIKit.UIApplication.SharedApplication.KeyWindow?.RootViewController?.PresentedViewController; c is not null; c = c.PresentedViewController)
                if (c is IShownAsPage shown)
                    page = shown.Page;
            return page;
        }
    }

    static Page Leaf(Page page) => page switch
    {
        Shell shell when shell.CurrentPage is not null => Leaf(shell.CurrentPage),
        NavigationPage nav when nav.CurrentPage is not null => Leaf(nav.CurrentPage),
        FlyoutPage flyout => Leaf(flyout.IsPresented ? flyout.Flyout : flyout.Detail),
        TabbedPage tabs when tabs.CurrentPage is not null => Leaf(tabs.CurrentPage),
        _ => page
    };

    void PrintIfChanged(bool force)
    {
        var page = CurrentPage;
        var overlays = Overlays();
        var added = !overlays.All(_overlays.Contains);
        _overlays = [.. overlays];
        if (!force && !added && ReferenceEquals(page, _printed))
            return;
        _printed = page;
        if (page is null)
        {
            output.WriteLine("== (no page)");
            output.Flush();
            return;
        }
        _items = Collect(page);
        output.WriteLine(string.IsNullOrEmpty(page.Title) ? $"== {page.GetType().Name}" : $"== {page.GetType().Name}: {page.Title}");
        foreach (var item in _items.Where(i => i.Line is not null))
            output.WriteLine(item.Line);
        foreach (var label in overlays)
            output.WriteLine(label.Text);
        output.WriteLine("--");
        output.Flush();
    }

    /// <summary>
    /// The labels with text that the app added over its page (snackbars, toasts) to the key window's root
    /// controller's view, in the order they were added, leaving out hidden views.
    /// </summary>
    static List<UIKit.UILabel> Overlays()
    {
        var labels = new List<UIKit.UILabel>();
        void Walk(UIKit.UIView view)
        {
            foreach (var subview in view.Subviews.Where(v => !v.Hidden))
            {
                if (subview is UIKit.UILabel { Text: { } text } label && !string.IsNullOrWhiteSpace(text))
                    labels.Add(label);
                Walk(subview);
            }
        }
        if (UIKit.UIApplication.SharedApplication.KeyWindow?.RootViewController?.View is { } root)
            Walk(root);
        return labels;
    }

    void Tap(string text)
    {
        var item = Find(Collect(CurrentPage), text, i => i.Tap is not null);
        if (item is null)
            output.WriteLine($"? nothing to tap: {text}");
        else
            item.Tap();
    }

    void Type(string name, string text)
    {
        var page = CurrentPage;
        var items = Collect(page).Where(i => i.Type is not null).ToList();
        var named = FindByName(page, items, name);
        var item = named ?? Find(items, name, _ => true);
        if (item is null)
            output.WriteLine($"? nothing to type into: {name}");
        else if (item.Element is DatePicker && !DateTime.TryParse(text, CultureInfo.InvariantCulture, out _))
            output.WriteLine($"? not a date: {text}");
        else if (item.Element is TimePicker && !TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out _))
            output.WriteLine($"? not a time: {text}");
        else
            item.Type(text);
    }

    static Item FindByName(Page page, List<Item> items, string name)
    {
        foreach (var item in items)
        {
            for (Element e = item.Element; e is not null; e = e.Parent)
            {
                if (e is not IElement || e is Page && e != page)
                    break;
                if (e.FindByName(name) is Element found && ReferenceEquals(found, item.Element))
                    return item;
            }
        }
        return null;
    }

    static Item Find(List<Item> items, string text, Func<Item, bool> usable)
    {
        bool Is(string value) => value is not null && string.Equals(value.Trim(), text, StringComparison.OrdinalIgnoreCase);
        return items.FirstOrDefault(i => usable(i) && (Is(i.Text) || Is(i.Element.AutomationId)))
            ?? items.FirstOrDefault(i => usable(i) && i.Text?.Contains(text, StringComparison.OrdinalIgnoreCase) == true);
    }

    void Back()
    {
        if (PresentedPage is not null)
            return;
        var window = Window;
        var modal = window.Navigation.ModalStack.LastOrDefault();
        if (modal is not null)
        {
            if (!modal.SendBackButtonPressed())
                _ = window.Navigation.PopModalAsync();
        }
        else
            window.Page?.SendBackButtonPressed();
    }

    // ---- reading the page ----

    static List<Item> Collect(Page page)
    {
        var items = new List<Item>();
        if (page is null)
            return items;
        foreach (var toolbarItem in page.ToolbarItems)
            items.Add(new Item(toolbarItem, $"[{toolbarItem.Text}]", toolbarItem.Text, () => ((IMenuItemController)toolbarItem).Activate(), null));
        Walk(page, items, null);
        return items;
    }

    /// <summary>The item of a list that a templated view shows, and the list.</summary>
    sealed record ListItem(Element List, object Item);

    static readonly ConditionalWeakTable<Element, ListItem> s_listItems = new();

    static void Walk(Element element, List<Item> items, Element listRoot)
    {
        if (element is VisualElement { IsVisible: false })
            return;
        switch (element)
        {
            case Label label:
                var text = label.FormattedText is { } formatted ? string.Concat(formatted.Spans.Select(s => s.Text)) : label.Text;
                if (!string.IsNullOrWhiteSpace(text))
                    items.Add(new Item(label, text, text, TapAction(label), null));
                return;
            case Button button:
                var title = button.Text ?? button.AutomationId ?? "button";
                items.Add(new Item(button, $"[{title}]", button.Text, () => ((IButton)button).Clicked(), null));
                return;
            case ImageButton imageButton:
                items.Add(new Item(imageButton, $"[{imageButton.AutomationId ?? "image button"}]", imageButton.AutomationId, () => ((IButton)imageButton).Clicked(), null));
                return;
            case InputView input when input is Entry or Editor or SearchBar:
                var shown = input is Entry { IsPassword: true } ? new string('*', input.Text?.Length ?? 0) : input.Text;
                items.Add(new Item(input, $"<{input.Placeholder}: {shown}>", input.Placeholder, TapAction(input), value => TypeInto(input, value)));
                return;
            case Switch toggle:
                items.Add(new Item(toggle, $"({toggle.AutomationId ?? "switch"}: {(toggle.IsToggled ? "on" : "off")})", toggle.AutomationId, () => toggle.IsToggled = !toggle.IsToggled, null));
                return;
            case CheckBox check:
                items.Add(new Item(check, $"[{(check.IsChecked ? "x" : " ")}] {check.AutomationId}".TrimEnd(), check.AutomationId, () => check.IsChecked = !check.IsChecked, null));
                return;
            case RadioButton radio when radio.Content is string radioText:
                items.Add(new Item(radio, $"({(radio.IsChecked ? "o" : " ")}) {radioText}", radioText, () => radio.IsChecked = true, null));
                return;
            case Picker picker:
                var selected = picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "";
                // A value that names no item finds null, whose index is -1, and so clears the
                // selection, which a device's picker wheel cannot do.
                items.Add(new Item(picker, $"<{picker.Title}: {selected}>", picker.Title, null, value => picker.SelectedIndex = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase)))));
                return;
            case DatePicker date:
                items.Add(new Item(date, $"<date: {date.Date:yyyy-MM-dd}>", date.AutomationId, null, value => date.Date = DateTime.Parse(value, CultureInfo.InvariantCulture)));
                return;
            case TimePicker time:
                items.Add(new Item(time, $"<time: {time.Time:hh\\:mm}>", time.AutomationId, null, value => time.Time = TimeSpan.Parse(value, CultureInfo.InvariantCulture)));
                return;
            case ItemsView list:
                WalkList(list, items);
                return;
            case ListView listView:
                WalkList(listView, items);
                return;
        }
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().ToList())
            Walk(child, items, listRoot);
    }

    static void TypeInto(InputView input, string value)
    {
        ((IView)input).IsFocused = true;
        // The whole text arrives in one change, where typing on a device changes Text once per
        // keystroke.
        input.Text = value;
        ((IView)input).IsFocused = false;
        if (input is SearchBar searchBar)
            ((ISearchBar)searchBar).SearchButtonPressed();
    }

    static void WalkList(ItemsView list, List<Item> items)
    {
        if (list is StructuredItemsView structured)
            WalkTemplated(list, structured.Header, structured.HeaderTemplate, items, null);
        var source = list.ItemsSource?.Cast<object>().ToList() ?? [];
        if (source.Count == 0)
            WalkTemplated(list, list.EmptyView, list.EmptyViewTemplate, items, null);
        var grouped = list is GroupableItemsView { IsGrouped: true } groupable ? groupable : null;
        // Every item of the source is read, where a device's list only makes views for the rows on
        // screen.
        foreach (var entry in source)
        {
            if (grouped is not null)
            {
                WalkTemplated(list, entry, grouped.GroupHeaderTemplate, items, null);
                foreach (var child in (entry as IEnumerable)?.Cast<object>() ?? [])
                    WalkTemplated(list, child, list.ItemTemplate, items, new ListItem(list, child));
            }
            else
                WalkTemplated(list, entry, list.ItemTemplate, items, new ListItem(list, entry));
        }
        if (list is StructuredItemsView footer)
            WalkTemplated(list, footer.Footer, footer.FooterTemplate, items, null);
    }

    static void WalkList(ListView list, List<Item> items)
    {
        WalkTemplated(list, list.Header, list.HeaderTemplate, items, null);
        var source = list.ItemsSource?.Cast<object>().ToList() ?? [];
        foreach (var entry in source)
        {
            if (list.IsGroupingEnabled)
            {
                WalkTemplated(list, entry, list.GroupHeaderTemplate, items, null);
                foreach (var child in (entry as IEnumerable)?.Cast<object>() ?? [])
                    WalkTemplated(list, child, list.ItemTemplate, items, new ListItem(list, child));
            }
            else
                WalkTemplated(list, entry, list.ItemTemplate, items, new ListItem(list, entry));
        }
        WalkTemplated(list, list.Footer, list.FooterTemplate, items, null);
    }

    /// <summary>Shows a list's item, header or empty view as its template makes it, bound to the item.</summary>
    static void WalkTemplated(Element list, object content, DataTemplate template, List<Item> items, ListItem listItem)
    {
        if (content is null)
            return;
        if (template is DataTemplateSelector selector)
            template = selector.SelectTemplate(content, list);
        Element view = content as View;
        if (view is null && template is not null)
        {
            // A new view comes from the template on each read of the page, so state set on a
            // templated view is lost by the next command, where a device keeps its realized cells.
            view = template.CreateContent() switch
            {
                ViewCell cell => cell.View,
                TextCell textCell => new Label { BindingContext = content, Text = textCell.Text },
                View v => v,
                _ => null
            };
            if (view is not null)
            {
                view.BindingContext = content;
                view.Parent = list;
            }
        }
        if (view is null)
        {
            var text = content is TextCell tc ? tc.Text : content.ToString();
            items.Add(new Item(list, $"- {text}", text, listItem is null ? null : () => Select(listItem), null));
            return;
        }
        if (listItem is not null)
            s_listItems.AddOrUpdate(view, listItem);
        Walk(view, items, view);
    }

    // ---- tapping ----

    /// <summary>What a tap on the element does: the nearest tap gesture, else the list item it shows.</summary>
    static Action TapAction(Element element)
    {
        for (var e = element; e is not null && e is not Page; e = e.Parent)
        {
            if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } tap)
                return () => Tapped(tap, view);
            if (s_listItems.TryGetValue(e, out var listItem))
                return () => Select(listItem);
        }
        return null;
    }

    /// <summary>A tap as the platform reports it: SendTapped runs the gesture's command and raises Tapped.</summary>
    static void Tapped(TapGestureRecognizer tap, View view)
    {
        var send = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        // Only the first parameter gets the view; every other one is passed null.
        send?.Invoke(tap, send.GetParameters().Select((p, i) => i == 0 ? view : null).ToArray());
    }

    static void Select(ListItem listItem)
    {
        switch (listItem.List)
        {
            case SelectableItemsView selectable:
                if (selectable.SelectionMode == SelectionMode.Multiple)
                    selectable.SelectedItems.Add(listItem.Item);
                else
                    selectable.SelectedItem = listItem.Item;
                break;
            case ListView listView:
                var index = listView.ItemsSource.Cast<object>().ToList().IndexOf(listItem.Item);
                listView.NotifyRowTapped(index, null);
                break;
        }
    }
}
