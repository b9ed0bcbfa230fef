/*
 * Combobox view model offering three filter choices (All, OnlyFace, OnlyHosted) with localized
 * captions. It reads and writes the selected value straight on the FilterElementsConfiguration
 * model. Callers set visibility through SetVisibility, but the global user proficiency setting of
 * Autocad always hides it.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using DrareRa.CommonControls.UI.DisplayModel;
using DrareRa.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using DrareRa.Revit.FramingExtensions4D.Forms.SplitFunctionalityRT;
using DrareRa.Revit.FramingExtensions4D;

namespace DrareRa.Revit.FramingExtensions4D
{
  public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
  {
    private readonly FilterElementsConfiguration _model;

    public Visibility IsVisible
    {
      get
      {
        // The global proficiency check is read on every get and overrides whatever SetVisibility
        // stored.
        if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == CommonControls.UI.UserProficiencyLevel.Autocad)
          return Visibility.Collapsed;

        return _isVisible;
      }
      private set => SetProperty(ref _isVisible, value);
    }

    /// <summary>
    /// Starts collapsed until SetVisibility is called.
    /// </summary>
    private Visibility _isVisible = Visibility.Collapsed;

    public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
    {
      _model = model;
      Init();
    }

    /// <summary>
    /// This constructor leaves _model null, so CurrentItem cannot be read or set on such an
    /// instance.
    /// </summary>
    public PointBasedFaceOrHostedFilterComboboxVm()
    {
      Init();
    }

    private void Init()
    {
      // Each entry pairs the enum name as key, a localized caption, and the enum value itself.
      AvailableItems = new ObservableCollection<Common.Model.DisplayModel<PointFaceOrHostBasedFilter>>
      {
        new Common.Model.DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.All.ToString(),
          Localization.GetString("globalCaptionAll"), PointFaceOrHostBasedFilter.All),
        new Common.Model.DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyFace.ToString(),
          Localization.GetString("globalCaptionOnlyFaceBased"), PointFaceOrHostBasedFilter.OnlyFace),
        new Common.Model.DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyHosted.ToString(),
          Localization.GetString("globalCaptionOnlyHosted"), PointFaceOrHostBasedFilter.OnlyHosted)
      };
    }

    public override PointFaceOrHostBasedFilter CurrentItem
    {
      // There is no local copy: the model's FaceOrHostBasedFilter is the only store, so model
      // changes show up on the next read.
      get => _model.FaceOrHostBasedFilter; set
      {
        _model.FaceOrHostBasedFilter = value;
        OnPropertyChanged(nameof(CurrentItem));
      }
    }

    public void SetVisibility(Visibility visibility)
    {
      IsVisible = visibility;
    }
  }
}
