/*
 * Lists the user proficiency levels: Standard and Autocad.
 */
namespace DrareRa.CommonControls.UI
{
  public enum UserProficiencyLevel
  {
    Standard,
    Autocad
  }
}
