namespace DrareRa.Common.Model
{
  /// <summary>
  /// A value with its key and the name to show
  /// </summary>
  public class DisplayModel<T>
  {
    /// <summary>
    /// All three values are fixed here; another name needs a new instance.
    /// </summary>
    public DisplayModel(string key, string displayName, T value)
    {
      Key = key;
      DisplayName = displayName;
      Value = value;
    }

    public string Key { get; }

    public string DisplayName { get; }

    public T Value { get; }
  }
}
