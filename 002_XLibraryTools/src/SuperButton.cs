using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace XLibraryTools
{
    public class SuperButton : ContentView
    {
        /// <summary>
        /// propertyChanging runs before the new value is stored, so the handler sees both values
        /// while the property still holds the old one.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(propertyName: "SourceProperty", returnType: typeof(string), declaringType: typeof(SuperButton), defaultValue: default(string), propertyChanging: (bindable, oldValue, newValue) => SourceImageBinding(bindable, (string)oldValue, (string)newValue));

        /// <summary>
        /// Registered under the name "TextProperty", not "Text", so bindings must use that exact
        /// string.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create("TextProperty", typeof(string), typeof(SuperButton), default(string), propertyChanging: (bindable, oldValue, newValue) => TextImageBinding(bindable, (string)oldValue, (string)newValue));

        /// <summary>
        /// Typed as Command rather than ICommand; any other ICommand fails the cast in the changing
        /// callback.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(propertyName: "CommandProperty", returnType: typeof(Command), declaringType: typeof(SuperButton), defaultValue: default(Command), propertyChanging: (bindable, oldValue, newValue) => CommandImageBinding(bindable, (Command)oldValue, (Command)newValue));

        /// <summary>
        /// Grid despite the field name; it hosts the image and the label.
        /// </summary>
        Grid stackLayout;
        TapGestureRecognizer tapGestureRecognizer;

        Image image;
        Label label;

        public Command CommandBinding { set { } }
        /// <summary>
        /// async void event handler: exceptions cannot be observed by the raiser.
        /// </summary>
        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }

        public string SourceBinding { set { } }
        public string TextBinding { set { } }

        public SuperButton()
        {
        }

        void InitializeComponent()
        {
        }

        /// <summary>
        /// Static because BindableProperty callbacks are static; the instance arrives as bindable.
        /// </summary>
        static void SourceImageBinding(BindableObject bindable, string oldValue, string newValue)
        {
        }

        static void TextImageBinding(BindableObject bindable, string oldValue, string newValue)
        {
        }

        static void CommandImageBinding(BindableObject bindable, Command oldValue, Command newValue)
        {
        }
    }
}
