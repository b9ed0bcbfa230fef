/*
 * Declares the parsed element interface, which has no members.
 */
namespace DrareRa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}
