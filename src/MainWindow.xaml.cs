/*
 * Fills a window-owned observable list with twenty Item objects numbered 0 to 19 and exposes it
 * for binding, with the window itself as data context. A button handler snapshots the selected
 * items of the flex control. For each one it deselects the item, then removes it from the list,
 * writing the selection to debug output before, during and after. Both the window and Item raise
 * PropertyChanged through the same copy-then-invoke helper, so a replaced list or a changed number
 * reaches bound views.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace C1SeletecItems
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private ObservableCollection<Item> _nrCollection;

        public ObservableCollection<Item> NrCollection
        {
            get { return _nrCollection; }
            // Assigning a new collection raises the change so bindings switch to it; items added
            // later are reported by the collection itself.
            set { _nrCollection = value; OnPropertyChanged("NrCollection"); }
        }

        public MainWindow()
        {
            InitializeComponent();
            // Binding paths such as NrCollection in the window resolve against this window.
            DataContext = this;
            NrCollection = new ObservableCollection<Item>();
            for (int i = 0; i < 20; i++)
            {
                NrCollection.Add(new Item { Nr = i });
            }
        }

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate first keeps a subscriber removed after the null check from
            // causing a null invocation.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(name));
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (flex.SelectedItems.Count >= 0)
            {
                Debug.WriteLine("SelectedItems before delete");
                for (int i = 0; i < flex.SelectedItems.Count; i++)
                {
                    Debug.WriteLine(string.Format("SelectedItems: {0}", ((Item)flex.SelectedItems[i]).Nr));
                }

                // A snapshot is taken because the loop below removes entries from SelectedItems;
                // indexing it live would skip items as later entries shift down.
                List<Item> itemsToRemove = new List<Item>();
                for (int i = 0; i < flex.SelectedItems.Count; i++)
                {
                    itemsToRemove.Add((Item)flex.SelectedItems[i]);
                }

                foreach (var item in itemsToRemove)
                {
                    // An index of -1 means the item is no longer selected, so only the removal
                    // from the source runs.
                    var selectedItemIndex = flex.SelectedItems.IndexOf(item);
                    if (selectedItemIndex > -1)
                    {
                        flex.SelectedItems.RemoveAt(selectedItemIndex);
                        Debug.WriteLine(string.Format("Nr of selected items before removing item from Source: {0}", flex.SelectedItems.Count));
                    }

                    NrCollection.Remove(item);

                    Debug.WriteLine(string.Format("Nr of selected items after removing item from Source: {0}", flex.SelectedItems.Count));
                }

                Debug.WriteLine("SelectedItems after delete");
                for (int i = 0; i < flex.SelectedItems.Count; i++)
                {
                    Debug.WriteLine(string.Format("SelectedItems: {0}", ((Item)flex.SelectedItems[i]).Nr));
                }
            }
        }
    }
    public class Item : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private int _nr;

        public int Nr
        {
            get { return _nr; }
            set
            {
                // Assigning the same number returns early, so no change event fires.
                if (_nr == value) { return; }
                this._nr = value;
                OnPropertyChanged("Nr");
            }
        }

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
