namespace DrareRa.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Declares no members and holds no state.
    /// </summary>
    public class TextChangedBehavior { }
}
