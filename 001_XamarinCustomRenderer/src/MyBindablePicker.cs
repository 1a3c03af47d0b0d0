/*
 * Lets a picker take a list of objects and a selected object, not just display strings. Setting
 * ItemsSource rebuilds the shown string items. The selected item and the selected index are then
 * kept in step in both directions, with a shared flag that stops each update from echoing back.
 * DisplayMemberBinding is read only when ItemsSource changes, so it must be set first to take
 * effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;

namespace Xamarin.CustomRenderer
{
    public class MyBindablePicker : MyPicker
    {
        /// <summary>
        /// True while one side of the item/index sync is updating the other, so the change event
        /// this raises returns early instead of looping.
        /// </summary>
        bool _indexChanging;

        public static readonly BindableProperty DisplayMemberBindingProperty = BindableProperty.Create(nameof(DisplayMemberBinding), typeof(string), typeof(MyBindablePicker));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(MyBindablePicker), 0, BindingMode.TwoWay, propertyChanged: OnSelectedItemPropertyChanged);
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(MyBindablePicker), new List<object>(), propertyChanged: (bindable, value, newValue) => OnItemsSourcePropertyChanged(bindable, value as IEnumerable, newValue as IEnumerable));

        public MyBindablePicker() : base()
        {
            SelectedIndexChanged += OnSelectedIndexChanged;
        }

        public IList ItemsSource { set { SetValue(ItemsSourceProperty, value); } }
        public string DisplayMemberBinding { set { SetValue(DisplayMemberBindingProperty, value); } }
        public object SelectedItem { set { SetValue(SelectedItemProperty, value); } }

        private static void OnItemsSourcePropertyChanged(BindableObject bindable, IEnumerable value, IEnumerable newValue)
        {
            MyBindablePicker picker = (MyBindablePicker)bindable;
            string displayMember = (string)picker.GetValue(DisplayMemberBindingProperty);

            picker.Items.Clear();
            if (newValue == null)
                return;

            foreach (object item in newValue)
            {
                // With no display member, the item's ToString() text is shown. Otherwise the named
                // property is read by reflection: for example, "Name" shows each item's Name value
                // converted to a string.
                if (string.IsNullOrEmpty(displayMember))
                    picker.Items.Add(item.ToString());
                else
                    picker.Items.Add(Convert.ToString(item.GetType().GetRuntimeProperty(displayMember).GetValue(item, null)));
            }
        }

        private static void OnSelectedItemPropertyChanged(BindableObject bindable, object value, object newValue)
        {
            MyBindablePicker picker = (MyBindablePicker)bindable;
            if (picker._indexChanging)
                return;

            picker._indexChanging = true;
            // IndexOf returns -1 when the item is not in ItemsSource, which clears the picker's
            // selection.
            picker.SelectedIndex = ((IList)picker.GetValue(ItemsSourceProperty)).IndexOf(newValue);
            picker._indexChanging = false;
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_indexChanging)
                return;

            IList items = (IList)GetValue(ItemsSourceProperty);
            _indexChanging = true;
            // A negative index means nothing is selected, so the bound item becomes null.
            SelectedItem = SelectedIndex < 0 ? null : items[SelectedIndex];
            _indexChanging = false;
        }
    }
}
