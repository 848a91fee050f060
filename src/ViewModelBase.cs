/*
 * Base for view models: SetProperty stores a new value and raises PropertyChanged only when it
 * differs, returning whether it changed; OnPropertyChanged raises the event directly.
 */
using ElleLix.Visualization.Services.Diagnostics;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ElleLix.Visualization.Controls
{
  public abstract class ViewModelBase : Disposable, INotifyPropertyChanged
  {
      public event PropertyChangedEventHandler PropertyChanged;

      protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
      {
          // Object.Equals tolerates nulls, so equal values, including null over null, raise
          // nothing.
          if (Object.Equals(storage, value))
          {
              return false;
          }

          storage = value;
          this.OnPropertyChanged(propertyName);
          return true;
      }

      protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
      {
          // The local copy keeps a handler removed between the check and the call from causing a
          // null dereference.
          var eventHandler = this.PropertyChanged;
          if (eventHandler != null)
          {
              eventHandler(this, new PropertyChangedEventArgs(propertyName));
          }
      }
  }
}
