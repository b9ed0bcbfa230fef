/*
 * Holds one dimensioning side setting: a Position for the elements in a view, whether to create
 * dimensions there, and whether to join dimensions between positions. Only CreateDimensions raises
 * PropertyChanged. Name turns Position into a localized label and is left out of XML
 * serialization.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DrareRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using Ac.Mui;
using DrareRa.Revit.FramingExtensions4D.Annotations;
using DrareRa.Revit.FramingExtensions4D;


namespace DrareRa.Revit.FramingExtensions4D.Classes.Connectors
{
  public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
  {
    /// <summary>
    /// Position
    /// </summary>
    public DimensionElementsInViewPosition Position;
    private bool _createDimensions;

    public bool CreateDimensions
    {
      get => _createDimensions;
      set
      {
        _createDimensions = value;
        // CallerMemberName fills in "CreateDimensions" as the property name, so bindings to this
        // property refresh.
        OnPropertyChanged();
      }
    }

    /// <summary>
    /// Plain auto-property: changing it raises no PropertyChanged, so a binding will not see
    /// changes made in code.
    /// </summary>
    public bool JoinDimensionsBetweenPositions { get; set; }

    /// <summary>
    /// Name
    /// </summary>
    [XmlIgnore]
    public string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        switch (Position)
        {
          case DimensionElementsInViewPosition.FrontOrLeft:
            return Localization.GetString("labelFrontElementsInView");
          case DimensionElementsInViewPosition.BackOrRight:
            return Localization.GetString("labelBackElementsInView");
          case DimensionElementsInViewPosition.Side:
            return Localization.GetString("labelSideElementsInView");
          default:
            // Any Position value other than the three handled cases falls back to its enum name,
            // unlocalized.
            return Position.ToString();
        }
      }
    }


    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

  }
}
