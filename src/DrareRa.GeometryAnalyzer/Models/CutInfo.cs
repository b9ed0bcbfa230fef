/*
 * Declares the CutInfo model type, which has no members.
 */
namespace DrareRa.GeometryAnalyzer.Models;

public class CutInfo
{
}
