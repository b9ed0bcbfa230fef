/*
 * Backs a bound combo box: a list of display models to choose from and the selected value, raising
 * PropertyChanged only when the selection really changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DrareRa.Common.Model;

namespace DrareRa.CommonControls.UI.DisplayModel
{
  /// <summary>
  /// View model of a combo box: its items and the current one
  /// </summary>
  public class ComboBoxVm<T> : INotifyPropertyChanged
  {
    private T _currentItem;

    public ObservableCollection<DisplayModel<T>> AvailableItems { get; set; }

    public virtual T CurrentItem
    {
      get => _currentItem;
      set => SetProperty(ref _currentItem, value);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void SetProperty<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
    {
      // Equal values, by the type's default comparer, skip both the store and the event, so
      // setting the same item again raises nothing.
      if (EqualityComparer<TValue>.Default.Equals(field, value))
        return;
      field = value;
      OnPropertyChanged(propertyName);
    }

    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
