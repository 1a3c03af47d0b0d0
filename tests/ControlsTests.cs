/*
 * Exercises the app's custom Forms controls after the constructor initialises the Forms platform.
 * xUnit creates a new instance for each test, so that setup runs before every test. The controls
 * covered are the bindable picker, two list views sharing a row-click command, the entry, the
 * composite image-and-text button and the image-source converter. The toast helper is checked
 * through a recorder registered in the dependency service.
 */
using System.Collections.Generic;
using System.Linq;
using StandIn;
using Toasts.Forms.Plugin.Abstractions;
using Xamarin.CustomRenderer;
using Xamarin.Forms;
using XLibraryTools;
using Xunit;

public class ControlsTests
{
    /// <summary>
    /// Item type whose Name property the picker reads through DisplayMemberBinding.
    /// </summary>
    class Post
    {
        public string Name { get; set; }
    }

    public ControlsTests()
    {
        FormsPlatform.Init();
    }

    [Fact]
    public void PickerFillsItemsAndSelectionFlowsBothWays()
    {
        var posts = new List<Post> { new Post { Name = "Cardio" }, new Post { Name = "Urgences" } };
        // Once ItemsSource is set, Items is expected to hold each Post's Name in list order.
        var picker = new MyBindablePicker { DisplayMemberBinding = "Name", ItemsSource = posts };
        Assert.Equal(new[] { "Cardio", "Urgences" }, picker.Items);

        // Selection is checked both ways: setting SelectedItem to the second post must give index
        // 1, and setting index 0 must write the first post back into SelectedItemProperty,
        // compared by reference.
        picker.SelectedItem = posts[1];
        Assert.Equal(1, picker.SelectedIndex);
        picker.SelectedIndex = 0;
        Assert.Same(posts[0], picker.GetValue(MyBindablePicker.SelectedItemProperty));

        // Assigning a new ItemsSource must replace the Items list rather than append to it.
        picker.ItemsSource = new List<Post> { new Post { Name = "Pneumo" } };
        Assert.Equal(new[] { "Pneumo" }, picker.Items);
    }

    [Fact]
    public void TappedRowExecutesItemClickCommand()
    {
        var tapped = new List<object>();
        var command = new Command<object>(tapped.Add);
        // Both list view types share one command, so the order of the recorded items shows each
        // tap reached its own row: row 1 of the first gives "b" and row 0 of the second gives "c".
        var mine = new MyListView { ItemClickCommand = command, ItemsSource = new[] { "a", "b" } };
        var tools = new XLibraryTools.ListView { ItemClickCommand = command, ItemsSource = new[] { "c", "d" } };

        mine.NotifyRowTapped(1, null);
        tools.NotifyRowTapped(0, null);

        Assert.Equal(new object[] { "b", "c" }, tapped);
    }

    [Fact]
    public void EntryStoresAutoSuggestion()
    {
        Assert.True((bool)new MyEntry { AutoSuggestion = true }.GetValue(MyEntry.AutoSuggestionProperty));
    }

    [Fact]
    public void SuperButtonShowsImageAndTextAndTapRunsCommand()
    {
        int runs = 0;
        // The button is expected to build a Grid content holding exactly one Image and one Label
        // from these bindings.
        var button = new SuperButton { SourceBinding = "photo.png", TextBinding = "Photo", CommandBinding = new Command(() => runs++) };

        var grid = (Grid)button.Content;
        // A plain file name as source must become a FileImageSource whose File is that name.
        Assert.Equal("photo.png", ((FileImageSource)grid.Children.OfType<Image>().Single().Source).File);
        Assert.Equal("Photo", grid.Children.OfType<Label>().Single().Text);

        ((TapGestureRecognizer)grid.GestureRecognizers.Single()).SendTapped(grid);
        // SendTapped on the grid's single gesture recognizer simulates one tap, so the command
        // must have run exactly once.
        Assert.Equal(1, runs);
    }

    [Fact]
    public void ConverterTellsUriFromFile()
    {
        // A string with a scheme is expected to give a UriImageSource, and a bare name a
        // FileImageSource.
        var converter = new XLibraryTools.ImageSourceConverter();
        Assert.Equal("https://example.org/a.png", ((UriImageSource)converter.ConvertFromInvariantString("https://example.org/a.png")).Uri.ToString());
        Assert.Equal("a.png", ((FileImageSource)converter.ConvertFromInvariantString("a.png")).File);
    }

    [Fact]
    public void EachToastReachesTheNotificator()
    {
        var toasts = new RecordingNotificator();
        // Registering the recorder as the IToastNotificator singleton routes each PopUp call into
        // Shown, so the four calls must appear in call order with their type names.
        DependencyService.RegisterSingleton<IToastNotificator>(toasts);

        PopUp.ShowToastError("E", "1");
        PopUp.ShowToastInfo("I", "2");
        PopUp.ShowToastWarning("W", "3");
        PopUp.ShowToastSuccess("S", "4");

        Assert.Equal(new[] { "Error E 1", "Info I 2", "Warning W 3", "Success S 4" }, toasts.Shown);
    }
}
