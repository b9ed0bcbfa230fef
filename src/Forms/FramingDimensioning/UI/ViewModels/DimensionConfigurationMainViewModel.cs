/*
 * Fills a bindable list with the names of the XML files found in the dimensioning configurations
 * folder. The view can then close through the inherited Close event.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DrareRa.Revit.FramingExtensions4D.Classes.Utils;
using DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails {
	/// <summary>
	/// Names of the dimensioning configuration files, without extension
	/// </summary>
	public ObservableCollection<string> Configurations { get; } = new();

	public void Load() {
		// Clearing first means that repeated calls never leave stale or duplicate names.
		Configurations.Clear();
		string folder = ConfigurationRepositoryPathUtils.GetPathToFrameDimensioningConfigurationsMainFolder();
		// A missing folder leaves the list empty rather than throwing.
		if (!Directory.Exists(folder)) {
			return;
		}

		// The extension check ignores case, so Walls.XML is kept and Notes.txt is dropped. Names
		// sort by full path, ignoring case, and all share one folder.
		foreach (string file in Directory.GetFiles(folder)
			.Where(f => string.Equals(Path.GetExtension(f), ".xml", StringComparison.OrdinalIgnoreCase))
			.OrderBy(f => f, StringComparer.OrdinalIgnoreCase)) {
			Configurations.Add(Path.GetFileNameWithoutExtension(file));
		}
	}
}
