/*
 * Lets a list view run a bound command on the tapped item: each ItemTapped event passes the tapped
 * item to ItemClickCommand.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Xamarin.CustomRenderer
{
    public class MyListView : ListView
    {
        public static BindableProperty ItemClickCommandProperty = BindableProperty.Create(nameof(ItemClickCommand), typeof(ICommand), typeof(MyListView));
        public TapGestureRecognizer _gesture;

        public MyListView()
            : base()
        {
            ItemTapped += OnItemTapped;
        }
        public ICommand ItemClickCommand { set { SetValue(ItemClickCommandProperty, value); } }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ICommand command = (ICommand)GetValue(ItemClickCommandProperty);
            // Nothing runs when no command is set or when CanExecute rejects the tapped item.
            if (command != null && command.CanExecute(e.Item))
                command.Execute(e.Item);
        }
    }
}
