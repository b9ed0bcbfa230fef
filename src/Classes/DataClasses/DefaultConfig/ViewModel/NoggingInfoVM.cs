/*
 * Holds the pane data of a nogging in a configuration tab and turns its zero-based index into a
 * Roman numeral suffix.
 */
using DrareRa.Revit.FramingExtensions4D.Classes.Mark;

namespace DrareRa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

public class NoggingInfoVM : IRuleParameterExtendedProvider
{
    /// <summary>
    /// Ordered from largest to smallest, with the subtractive pairs, so the greedy loop below emits
    /// standard numerals.
    /// </summary>
    private static readonly (int Value, string Numeral)[] RomanNumerals =
        { (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"), (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I") };

    public string TAG { get; set; }
    public string GroupName { get; set; }
    public StudType StudsType { get; set; }
    public string DisplayName { get; set; }
    public int Index { get; set; }

    /// <summary>
    /// Nothing for the first nogging (index 0), then " II", " III" ...
    /// </summary>
    public static string GetRomanNumberFromIndexSkipFirst(int index)
    {
        if (index < 1)
            return "";

        // Index 3 becomes 4, giving " IV"; counting starts at two because index 1 is the second
        // nogging.
        var number = index + 1;
        var roman = " ";
        foreach (var (value, numeral) in RomanNumerals)
        {
            for (; number >= value; number -= value)
                roman += numeral;
        }
        return roman;
    }
}
