/*
 * Extends the Forms list view so that tapping a row runs a bindable command, with the tapped item
 * as the command's parameter.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace XLibraryTools
{
    public class ListView : Xamarin.Forms.ListView
    {
        public static BindableProperty ItemClickCommandProperty = BindableProperty.Create(nameof(ItemClickCommand), typeof(ICommand), typeof(ListView));

        public TapGestureRecognizer _gesture;

        public ListView()
        {
            ItemTapped += OnItemTapped;
        }

        public ICommand ItemClickCommand { set { SetValue(ItemClickCommandProperty, value); } }

        /// <summary>
        /// The command is read back from the bindable property on each tap. It is skipped when
        /// unset or when CanExecute rejects the item.
        /// </summary>
        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ICommand command = (ICommand)GetValue(ItemClickCommandProperty);
            if (command != null && command.CanExecute(e.Item))
                command.Execute(e.Item);
        }
    }
}
