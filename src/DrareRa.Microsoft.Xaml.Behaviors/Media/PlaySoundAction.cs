/*
 * Declares the PlaySoundAction type, which has no members.
 */
namespace DrareRa.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction { }
}
