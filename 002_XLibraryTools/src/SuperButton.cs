/*
 * Builds a tappable view from a grid that holds an image in column 0 and a label in column 1.
 * Setting SourceBinding or TextBinding stores a bindable value, and that property's change
 * callback pushes the value into the image or the label. Source strings are converted through
 * ImageSourceConverter. A tap anywhere on the grid runs the command stored under CommandProperty,
 * if the command allows it. The constructor creates the child views, so they exist before any
 * later SetValue triggers a callback that touches them.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace XLibraryTools
{
    public class SuperButton : ContentView
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(propertyName: "SourceProperty", returnType: typeof(string), declaringType: typeof(SuperButton), defaultValue: default(string), propertyChanging: (bindable, oldValue, newValue) => SourceImageBinding(bindable, (string)oldValue, (string)newValue));

        public static readonly BindableProperty TextProperty = BindableProperty.Create("TextProperty", typeof(string), typeof(SuperButton), default(string), propertyChanging: (bindable, oldValue, newValue) => TextImageBinding(bindable, (string)oldValue, (string)newValue));

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(propertyName: "CommandProperty", returnType: typeof(Command), declaringType: typeof(SuperButton), defaultValue: default(Command), propertyChanging: (bindable, oldValue, newValue) => CommandImageBinding(bindable, (Command)oldValue, (Command)newValue));

        /// <summary>
        /// Hosts the image and the label.
        /// </summary>
        Grid grid;
        TapGestureRecognizer tapGestureRecognizer;

        Image image;
        Label label;

        public Command CommandBinding { set { SetValue(CommandProperty, value); } }
        /// <summary>
        /// This is the same CanExecute check ListView uses, but here null is always passed, so a
        /// bound command gets no parameter.
        /// </summary>
        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            Command command = (Command)GetValue(CommandProperty);
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }

        public string SourceBinding { set { SetValue(SourceProperty, value); } }
        public string TextBinding { set { SetValue(TextProperty, value); } }

        public SuperButton()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            image = new Image();
            label = new Label { VerticalTextAlignment = TextAlignment.Center };
            tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;

            grid = new Grid();
            grid.Children.Add(image, 0, 0);
            grid.Children.Add(label, 1, 0);
            grid.GestureRecognizers.Add(tapGestureRecognizer);
            Content = grid;
        }

        static void SourceImageBinding(BindableObject bindable, string oldValue, string newValue)
        {
            ((SuperButton)bindable).image.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString(newValue);
        }

        static void TextImageBinding(BindableObject bindable, string oldValue, string newValue)
        {
            ((SuperButton)bindable).label.Text = newValue;
        }

        static void CommandImageBinding(BindableObject bindable, Command oldValue, Command newValue)
        {
        }
    }
}
