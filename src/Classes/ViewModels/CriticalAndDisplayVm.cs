/*
 * VisibilityVM holds front, side and back visibility flags with change notification, plus a flag
 * that locks the front option. SettingsChangeed enforces the rule: while Side or Back is on, Front
 * is forced on and made read-only; once both are off, Front becomes editable. GetCopy returns a
 * clone detached from the original's listeners.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace DrareRa.Revit.FramingExtensions4D.Classes.Connectors
{
  /// <summary>
  /// Visibility view model
  /// </summary>
  public class VisibilityVM : INotifyPropertyChanged
  {
    private bool _back;
    /// <summary>
    /// Defaults are front and side on, back off. Because side is on, front also starts read-only,
    /// in line with the rule.
    /// </summary>
    private bool _front = true;
    private bool _side = true;
    private bool _isMainGeomentryFrontReadOnly = true;

    public VisibilityVM()
    {

    }

    /// <summary>
    /// Copies only the three side flags. IsMainGeomentryFrontReadOnly and
    /// IncludePrecastConcreateToConreate keep their defaults.
    /// </summary>
    public VisibilityVM(VisibilityVM from)
    {
      Back = from.Back;
      Front = from.Front;
      Side = from.Side;
    }

    /// <summary>
    /// Visibility front
    /// </summary>
    public bool Front
    {
      get => _front;
      set
      {
        _front = value;
        OnPropertyChanged(nameof(Front));
      }
    }

    /// <summary>
    /// Visibility side
    /// </summary>
    public bool Side
    {
      get => _side;
      set
      {
        _side = value; OnPropertyChanged(nameof(Side));
      }
    }

    /// <summary>
    /// Visibility back
    /// </summary>
    public bool Back
    {
      get => _back;
      set
      {
        _back = value; OnPropertyChanged(nameof(Back));
      }
    }

    public bool IncludePrecastConcreateToConreate { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(string name)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    [XmlIgnore]
    public bool IsMainGeomentryFrontReadOnly
    {
      get => _isMainGeomentryFrontReadOnly;
      set
      {
        _isMainGeomentryFrontReadOnly = value; OnPropertyChanged(nameof(IsMainGeomentryFrontReadOnly));
      }
    }

    /// <summary>
    /// Example: Side true, Back false, Front false sets the read-only flag to true and Front to
    /// true. Each property is set only when it would change, so a re-entrant call made by those
    /// setters' notifications changes nothing more.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
      try
      {
        if (Side == false && Back == false)
        {
          //in case the side and back are not checked we need to enable the front
          if (IsMainGeomentryFrontReadOnly == true)
          {
            IsMainGeomentryFrontReadOnly = false;
          }
        }
        else
        {
          //in case the side or back are checked we need to disable the front

          if (IsMainGeomentryFrontReadOnly == false)
          {
            IsMainGeomentryFrontReadOnly = true;
          }
          if (Front == false)
          {
            Front = true;
          }
        }
      }
      catch (Exception)
      {

      }
    }

    public VisibilityVM GetCopy()
    {
      var copy = (VisibilityVM)MemberwiseClone();
      // MemberwiseClone also copies the event delegate. Clearing it stops the copy from notifying
      // the original's subscribers.
      copy.PropertyChanged = null;
      return copy;
    }
  }
}
