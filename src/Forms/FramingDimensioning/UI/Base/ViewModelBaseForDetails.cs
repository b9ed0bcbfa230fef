/*
 * Lets a view model ask its view to close, with CloseView raising Close and passing the result to
 * subscribers.
 */
using System;

namespace DrareRa.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

public class ViewModelBaseForDetails {
	public event Action<bool> Close;

	public void CloseView(bool result) {
		Close?.Invoke(result);
	}
}
